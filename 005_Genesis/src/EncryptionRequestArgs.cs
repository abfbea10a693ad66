using System;

namespace Genesis
{
	/// <summary>
	/// Asks the handler of an encryption request to encrypt or decrypt Text; the handler sets
	/// Result and Successful.
	/// </summary>
	public class EncryptionRequestArgs : EventArgs
	{
		public enum Actions
		{
			Encrypt,
			Decrypt
		}

		public EncryptionRequestArgs(Actions action, string text)
		{
			Action = action;
			Text = text;
		}

		public Actions Action { get; private set; }

		public string Text { get; private set; }

		public string Result { get; set; }

		public bool Successful { get; set; }
	}
}
