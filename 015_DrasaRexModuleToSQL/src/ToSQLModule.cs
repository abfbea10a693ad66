/*
 * Turns each reader setting into a SQL translator that feeds one shared database queue. Open
 * copies the stored queue path, syntax-error file and connection string into the queue and opens
 * it. Then, when a handler is attached, it raises CreateSQLTranslator once per reader setting;
 * each translator returned is given that setting, opened against the shared queue and kept in a
 * list. Close shuts the translators first and then the queue. The "Settings" command applies new
 * settings by closing and reopening the module.
 */
namespace DrasaRex.Module.ToSQL
{
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Data.SqlClient;
	using System.Data;
	using System.Diagnostics;
	using System.Windows.Forms;
	
	using DrasaRex;
	using DrasaRex.DB;

	[ToolboxItem(false)]
		public class ToSQLModule : BaseNETModule
	{
		#region Events
		public event CreateSQLTranslatorEventHandler CreateSQLTranslator;
		public event DrasaRex.CMAF.CreateCustomeReaderSettingControlEventHandler CreateReaderSettingControl;
		#endregion

		public static string				DBQPath = "DBQPath";
		public static string				ConnectionString = "ConnectionString";
		// - List of sql translators
		private System.Collections.Generic.List<SQLTranslator> fSQLTranslators = new System.Collections.Generic.List<SQLTranslator>();
		
		public string parentModuleName = "ToSQL";
		public string parentModuleDefaultConn = "Data Source="+System.Environment.MachineName+";Initial Catalog=GenGET;Integrated Security=True";

		// Creates a new instance of the Module
		public ToSQLModule()
		{
			InitializeComponent();
			this.dbQueue1.Queue.StoreSize = 1000;
			this.dbQueue1.VerboseTracing = false;
		}

		// Creates a new instance of the Module 
		public ToSQLModule(IContainer container)
		{
			// Unlike the parameterless constructor, this one does not set the queue's StoreSize or
			// VerboseTracing.
			container.Add(this);
			InitializeComponent();
		}
	
		#region Properties
		string fSQLSyntaxErrorFileName = "SyntaxError.SQL";
		public string SQLSyntaxErrorFileName
		{
			get { return fSQLSyntaxErrorFileName; }
			set { fSQLSyntaxErrorFileName = value; }
		}
		#endregion

		public override void Open()
		{
			// Closing first clears the translator list, so reopening does not leave old
			// translators open alongside new ones.
			if(fOpen) this.Close();
			fOpen = true;

			// Settings are applied before the ReaderSettings checks, so an early return below
			// still leaves fOpen true and the queue configured but not opened.
			ProcessSettings();

			if(!Settings.ContainsKey("ReaderSettings"))
			{
				Trace.WriteLine("No ReaderClient settings exist.");
				return;
			}

			object d = Settings["ReaderSettings"];
			if(!(d is Settings))
			{
				Trace.WriteLine("ReaderClient settings are not of the appropriate type.");
				return;
			}

			if (dbQueue1 != null) dbQueue1.Open(false, "");

			DrasaRex.CMAF.CMAFReaderSetting[] rs = DrasaRex.CMAF.CMAFReaderSetting.Translate(d as Settings);
			foreach(DrasaRex.CMAF.CMAFReaderSetting s in rs) GetSqlTranslator(s);
		}

		public virtual void GetSqlTranslator(DrasaRex.CMAF.CMAFReaderSetting rs)
		{
			if(CreateSQLTranslator != null)
			{
				// Raise event to create SQL commands
				CreateSQLTranslatorEventArgs e = new CreateSQLTranslatorEventArgs();
				// The args carry no setting here, so e.Settings is null for the handler. The
				// reader setting is attached later in AddTranslator. If several handlers assign
				// Translator, the last assignment is the one used.
				this.CreateSQLTranslator(this, e);
				SQLTranslator st = e.Translator;
				// Add translator to the list of translators
				this.AddTranslator(st, rs);
			}
		}

		protected void AddTranslator(SQLTranslator st, DrasaRex.CMAF.CMAFReaderSetting rs)
		{
			// A handler that supplies no translator is skipped without any trace.
			if(st == null) return;
			// This must come before Open, because SQLTranslator.Open copies fSettings into the
			// client it creates.
			st.fSettings = rs;
			st.Open(this.Library, this.dbQueue1);
			fSQLTranslators.Add(st);
		}

		public override void Close()
		{
			// Repeated calls do nothing until the module is opened again.
			if(!fOpen) return;
			foreach(SQLTranslator st in fSQLTranslators) st.Close();
			fSQLTranslators.Clear();
			dbQueue1.Close();
			fOpen = false;
		}
		
		public override Settings CreateSettings()
		{
			Settings s = base.CreateSettings();
			s[DBQPath] = AppSetting.GetConfigPath("DBQ");
			s["ModuleName"] = parentModuleName;
			s[ConnectionString] = parentModuleDefaultConn;

			return s;
		}

		private void ProcessSettings()
		{
			Settings s = this.Settings;
			// A non-string value becomes null here.
			this.dbQueue1.Queue.StoragePath = s[DBQPath] as string;
			// The path is joined with a backslash: StoragePath "Q" gives "Q\SyntaxError.SQL". A
			// null path gives "\SyntaxError.SQL".
			this.dbQueue1.SyntaxErrorFile = this.dbQueue1.Queue.StoragePath + @"\" + this.SQLSyntaxErrorFileName;
			this.sqlConnectionForDBQ.ConnectionString = s[ConnectionString] as string;
		}

		#region Execute Functions
		protected int ExecuteNonQuery(string sql)
		{
			// The SQL goes through the queue's executor rather than through a connection opened
			// here.
			DBQCommand dbqc = new DBQCommand(false, new SqlCommand(sql));
			return this.dbQueue1.ExecuteNonQuery(dbqc);
		}

		protected object ExecuteScalar(string sql)
		{
			DBQCommand dbqc = new DBQCommand(false, new SqlCommand(sql));
			return this.dbQueue1.ExecuteScalar(dbqc);
		}

		protected IDataReader ExecuteReader(string sql)
		{
			DBQCommand dbqc = new DBQCommand(false, new SqlCommand(sql));
			return this.dbQueue1.ExecuteReader(dbqc);
		}
		#endregion

		#region Commands
		public override string[] CommandNames()
		{
			return new string[]{ "Settings" };
		}

		private Settings EditCommandSettings(Settings settings)
		{
			SettingsDialog dlg = new SettingsDialog(settings, false);
			dlg.CreateReaderSettingControl += new DrasaRex.CMAF.CreateCustomeReaderSettingControlEventHandler(settingdlg_CreateReaderSettingControl);
			dlg.LoadReaders();
			dlg.ShowDialog();
			return settings;
		}

		private void settingdlg_CreateReaderSettingControl(object sender,
			DrasaRex.CMAF.AddReaderSettingControlEventArgs e)
		{
			if(CreateReaderSettingControl != null)
				CreateReaderSettingControl(this, e);
		}

		public override Settings EditCommand(Settings command)
		{
			// The cast throws if the Command value is not a string. Unknown commands come back
			// unchanged.
			string cmd = (string)command["Command"];
			switch(cmd)
			{
				case "Settings": return EditCommandSettings(command);
			}
			return command;
		}

		private Settings ExecuteCommandSettings(Settings settings)
		{
			// Close, assign, then Open, so the new settings reach a freshly opened queue and newly
			// created translators.
			this.Close();
			this.Settings = settings;
			this.Open();
			return this.Settings;
		}

		public override Settings ExecuteCommand(Settings command)
		{
			string cmd = (string)command["Command"];
			switch(cmd)
			{
				case "Settings": return ExecuteCommandSettings(command);
			}
			// Unlike EditCommand, an unknown command yields null rather than the input.
			return null;
		}

		public override Settings GetCommand(string name)
		{
			Settings c = this.Settings;
			// The name is written into the object returned by Settings, and that same object is
			// returned.
			c["Command"] = name;
			switch(name)
			{
				case "Settings" :
					break;
			}
			return c;
		}
		#endregion
		
		#region From ListedDropCopy
		private void dbQueue1_Connect(object sender, DrasaRex.DB.DBQEventArgs e)
		{
		}
		#endregion

		private void fCDRProcess_EnqueueSQL(object sender, SQLEventArgs e)
		{
			// The cast throws if the queued item is not a DBQCommand.
			dbQueue1.Enqueue((DBQCommand)e.SQL);
		}

		/// <summary>
		/// The SqlCommand is bound to the connection and given to the queue. The queue uses up to 8
		/// connections and a 60000 ms (60 s) watchdog. Its syntax-error file is replaced by
		/// ProcessSettings on Open.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dbQueue1 = new DrasaRex.DB.DBQueue(this.components);
			this.sqlCommandForDBQ = new System.Data.SqlClient.SqlCommand();
			this.sqlConnectionForDBQ = new System.Data.SqlClient.SqlConnection();
			// 
			// dbQueue1
			// 
			this.dbQueue1.DbCommand = this.sqlCommandForDBQ;
			this.dbQueue1.DBPause = false;
			this.dbQueue1.MaxConnections = 8;
			this.dbQueue1.SyntaxErrorFile = "DBQError.sql";
			this.dbQueue1.WatchDogTimeoutMS = 60000;
			// 
			// sqlCommandForDBQ
			// 
			this.sqlCommandForDBQ.Connection = this.sqlConnectionForDBQ;
			// 
			// sqlConnectionForDBQ
			// 
			this.sqlConnectionForDBQ.FireInfoMessageEventOnUserErrors = false;
		}

		System.ComponentModel.IContainer components;
		private System.Data.SqlClient.SqlConnection sqlConnectionForDBQ;
		private System.Data.SqlClient.SqlCommand sqlCommandForDBQ;
		private DrasaRex.DB.DBQueue dbQueue1;



		private bool fOpen = false;
	}

	public class SQLEventArgs : EventArgs
	{
		private DrasaRex.DB.DBQItem fSql;
		public SQLEventArgs(DrasaRex.DB.DBQItem sql) { fSql = sql; }
		public DrasaRex.DB.DBQItem SQL { get { return fSql; } }
	}

	public delegate void SQLEventHandler(object sender, SQLEventArgs e);

	/// <summary>
	/// Subclasses supply the client through CreateClient. CreateClient may return null, in which
	/// case Open and Close skip the client.
	/// </summary>
	public abstract class SQLTranslator
	{
		internal DrasaRex.CMAF.CMAFClient fClient;
		public DrasaRex.CMAF.CMAFReaderSetting fSettings;
		private DrasaRex.DB.DBQueue fQ;

		public abstract DrasaRex.CMAF.CMAFClient CreateClient();

		public virtual void Close()
		{
			if(fClient != null) fClient.Close();
		}

		public virtual void Open(DrasaRex.Net.Poly.PolyLibrary library, DrasaRex.DB.DBQueue dbq)
		{
			this.fQ = dbq;

			fClient = CreateClient();
			if(fClient != null)
			{
				fClient.Settings = fSettings;
				fClient.Open(library);
			}
		}

		public DrasaRex.DB.DBQueue DBQueue { get { return fQ; } }
	}

	public delegate void CreateSQLTranslatorEventHandler(object sender, CreateSQLTranslatorEventArgs e);

	public class CreateSQLTranslatorEventArgs : EventArgs
	{
		private SQLTranslator fTranslator;
		private DrasaRex.CMAF.CMAFReaderSetting fSetting;

		public CreateSQLTranslatorEventArgs() { }

		public CreateSQLTranslatorEventArgs(DrasaRex.CMAF.CMAFReaderSetting setting)
		{
			fSetting = setting;
		}

		public DrasaRex.CMAF.CMAFReaderSetting Settings
		{
			// Once a translator is set, its own setting takes priority over the constructor's.
			get { return fTranslator != null ? fTranslator.fSettings : fSetting; }
		}

		public SQLTranslator Translator
		{
			get { return fTranslator; }
			set
			{
				fTranslator = value;
				// Only a setting passed to the constructor overwrites the translator's. With the
				// parameterless constructor, which GetSqlTranslator uses, the translator's setting
				// is left untouched.
				if(fTranslator != null && fSetting != null) fTranslator.fSettings = fSetting;
			}
		}
	}
}
