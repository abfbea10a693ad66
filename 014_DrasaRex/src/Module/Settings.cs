using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Diagnostics;
using DrasaRex.Windows.Forms;

namespace DrasaRex.Module
{
	/// <summary>
	/// Serializable Dictionary to hold raw settings
	/// </summary>
	[Serializable]
	public class Settings : Dictionary<string, object>, ISerializable
	{
		private string fModule;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="module">Module name</param>
		public Settings(string module)
		{
			fModule = module;
		}

		/// <summary>
		/// Constructor for serialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public Settings(SerializationInfo info, StreamingContext context) : base (info, context)
		{
			fModule = info.GetString ("Module");
		}

		/// <summary>
		/// Module getter
		/// </summary>
		public string Module
		{
			get { return fModule;}
		}

		/// <summary>
		/// Edit settings
		/// </summary>
		public void Edit  ()
		{
			EditSetting editSetting= new EditSetting ( this);
			editSetting.ShowDialog ();
		}

		/// <summary>
		/// Visualize the settings in a tree view
		/// </summary>
		public void Visualize  ()
		{
			DrasaRex.Windows.Forms.Visualize visualize = new DrasaRex.Windows.Forms.Visualize (ToTreeNode ());
			visualize.ShowDialog ();
			visualize.Dispose ();
		}

		/// <summary>
		/// Method to get the settings tree node
		/// </summary>
		/// <returns>TreeNode array</returns>
		TreeNode[] ToTreeNode ()
		{
			List<TreeNode> ltn = new List<TreeNode> ();
			foreach (string index in Keys)
			{
				ltn.Add (ToTreeNoderecurs (index));
			}
			return ltn.ToArray ();
		}
		/// <summary>
		/// Method to build the tree node of a setting
		/// </summary>
		/// <param name="index">Key of the setting</param>
		/// <returns></returns>
		TreeNode ToTreeNoderecurs (string index)
		{
			string text = index;
			string value = this[index].ToString ();
			if (value != string.Empty)
			{
				text += " - "+value;
			}
			TreeNode tn = new TreeNode (text);
			Settings set = this[index] as Settings;
			if (set != null)  tn.Nodes.AddRange (set.ToTreeNode ()); 
			return tn;
		}

		#region Serialization
		/// <summary>
		/// Serialize a setting into a byte array
		/// </summary>
		/// <param name="setting">Setting to serialize</param>
		/// <returns>byte array</returns>
		static public byte[] Serialize (Settings setting)
		{
			MemoryStream ms = new MemoryStream();
			return Serialize (setting,ms);
		}
		/// <summary>
		/// Serialize a setting into a base64 string
		/// </summary>
		/// <param name="setting">Setting to serialize</param>
		/// <returns>Base64 string of the setting</returns>
		static public string ToBase64String(Settings setting)
		{
			return Convert.ToBase64String (Serialize (setting));
		}

		/// <summary>
		/// Deserialize a Setting from a base64 string
		/// </summary>
		/// <param name="b">string</param>
		/// <returns>Setting</returns>
		static public Settings FromBase64String(string b)
		{
			return Deserialize (Convert.FromBase64String (b));
		}

		/// <summary>
		/// Serialize a setting into a stream and returns the result in a byte array
		/// </summary>
		/// <param name="setting">Setting to serialize</param>
		/// <param name="ms">Memory stream to write to</param>
		/// <returns>byte array</returns>
		static public byte[] Serialize (Settings setting, MemoryStream ms)
		{
			BinaryFormatter bf = new BinaryFormatter ();
			bf.Serialize (ms, setting);
			return ms.ToArray ();
		}
		/// <summary>
		/// Deserialize a Settings from a byte array
		/// </summary>
		/// <param name="data">byte[]</param>
		/// <returns>Settings</returns>
		static public Settings Deserialize (byte[] data)
		{
			if (data == null)  
			{
				Trace.WriteLine ("Null buffer");
				return null;
			}
			MemoryStream ms = new MemoryStream (data);
			return Deserialize (ms);
		}
		/// <summary>
		/// Deserialize a Settings from a stream
		/// </summary>
		/// <param name="ms">MemoryStream</param>
		/// <returns>Settings</returns>
		static public Settings Deserialize (MemoryStream ms)
		{
			BinaryFormatter bf = new BinaryFormatter ();
			Settings setting = null;
			try
			{
				setting = (Settings)bf.Deserialize (ms);
			}
			catch (Exception ex)
			{
				Trace.WriteLine (ex.Message);
			}
			return setting;
		}
		#endregion

		#region ISerializable
		/// <summary>
		/// Serialize the object
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData (SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
			info.AddValue ("Module", fModule);
		}
		#endregion
	}
}
