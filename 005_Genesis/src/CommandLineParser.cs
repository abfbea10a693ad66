using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;

namespace Genesis {
	/// <summary>
	/// Facilitates command line arguments. At the very least provide a "-help" or "-?" option
	/// </summary>
	public class CommandLineParser {
		#region Fields
		string[] Args;
		/// <summary>
		/// A collection of all the command line options
		/// </summary>
		SortedList<string, CommandLineOption> Options;
		/// <summary>
		/// A message detailing any errors that occurred when parsing the command line arguments
		/// </summary>
		public StringBuilder Message;

		public static String SwitchNameConfiguration = "configure";
		public static String SwitchNameRegister = "register";
		public static String SwitchNameUnregister = "unregister";
		public static String SwitchNameStartService = "start";
		public static String SwitchNameStopService = "stop";

		public static String SwitchNameExportConfiguration = "exportconfiguration";
		public static String SwitchNameDeployShortTermDb = "deployst";
		public static String SwitchNameDeployLongTermDb = "deploylt";
		public static String SwitchNameDeployDbs = "deploydbs";
		public static String SwitchNameDbConfig = "dbconfig";
		public static String SwitchNameDbEncryptDb = "encrypt";

		public static String SwitchNameUpgradeShortTermDb = "upgradest";
		public static String SwitchNameUpgradeLongTermDb = "upgradelt";
		public static String SwitchNameVerbose = "verbose";
		#endregion Fields

		#region Properties

		/// <summary>
		/// Whether or not the help switch was specified
		/// </summary>
		public bool HelpRequested {
			get { return ArgsContains("?") || ArgsContains("man") || ArgsContains("help"); }
		}

		/// <summary>
		/// Returns a value indicating whether or not an error has occured
		/// </summary>
		public bool Error {
			get { return !String.IsNullOrEmpty(Message.ToString()); }
		}

		#endregion
		/// <summary>
		/// Builds a CommandLineParser instance
		/// </summary>
		public CommandLineParser() {
			Options = new SortedList<string, CommandLineOption>();
			Message = new StringBuilder();
		}
		/// <summary>
		/// Builds a CommandLineParser instance
		/// </summary>
		public CommandLineParser(String[] args)
			: this() {
			Args = args;
		}

		/// <summary>
		/// Tries to load the command line parameters into a collection
		/// </summary>
		public bool TryParse() {
			if (HelpRequested) {
				// The Help Msg has already been added
				Message.AppendLine("Help Requested");
			} else {
				// Check for required arguments
				foreach (CommandLineOption opt in Options.Values) {
					int index = 0;
					if (ArgsContains(opt.Name, out index) || (!String.IsNullOrEmpty(opt.ShortName) && ArgsContains(opt.ShortName, out index))) {
						opt.provided = true;
						// The option is present, go on to see if values are provided
						if (opt.Values.Count > 0) {
							// Valid if (index  + Required values + directly following switch) is less than the number of args passed in 
							int nextIndex = index + opt.Values.Count + 1;
							if (Args.Length >= nextIndex) {
								// There are Required Values
								for (int i = 0; i < opt.Values.Count; i++) {
									// if switch is present, there are is no value to the provide switch
									int offset = index + 1;
									String value = Args[offset + i];
									// Check for switch
									if (isSwitch(value))
										Message.AppendLine("Missing required values for switch: " + opt.Name);
									// Add value
									String key = opt.Values.GetKey(i);
									opt.Values[key] = value;
								}
							}
							else
								Message.AppendLine("The switch " + opt.Name + " is missing required value(s)");
						}
					} else {
						if (opt.Required)
							Message.AppendLine("Missing required switch: " + opt.DisplayName + " (" + opt.DisplayShortName + ")");
					}
				}
				// Try to find invalid switches
				for (int j = 0; j < Args.Length; j++) {
					String arg = Args[j];
					if (isSwitch(arg)) {
						String noDashes = arg.Trim(new Char[] { '-' });
						String key = noDashes.Trim(new Char[] { '/' }).ToLower();
						CommandLineOption foundSwitch = null;
						foreach (var colOption in Options.Values) {
							if (colOption.Name.ToLower().Equals(key)) {
								foundSwitch = colOption;
							} else if(colOption.ShortName != null && colOption.ShortName.ToLower().Equals(key)) {
								foundSwitch = colOption;
							}
						}
						if (foundSwitch != null) {
							j += foundSwitch.Values.Count;
						} 
					} else {
						Message.AppendLine("Unexpected switch: " + arg + ". Use -help switch for usage information.");
					}
				}
			}

			return !this.Error;
		}
		/// <summary>
		/// Returns a string representation of the arguments
		/// </summary>
		public string DisplayArgs() {
			StringBuilder SB = new StringBuilder("Recieved Arguments:");
			SB.AppendLine();
			for (int i = 0; i < Args.Length; i++) {
				SB.AppendLine(i + ": " + Args[i]);
			}
			return SB.ToString();
		}

		public String GetUsageString() {
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("The following command line usage is allowed: " + Environment.NewLine);
			foreach (CommandLineOption opt in Options.Values) {
				sb.AppendLine(opt.GetUsageString());
			}
			return sb.ToString();
		}

		public void AddOption(CommandLineOption clo) {
			Options.Add(clo.Name, clo);
		}

		/// <summary>
		/// Whether or not the command line parameters contains the specified parameter
		/// </summary>
		public bool ArgsContains(String name) {
			int index = 0;
			return ArgsContains(name, out index);
		}
		/// <summary>
		/// Whether or not the command line arguments contains the specfied parameter
		/// </summary>
		public bool ArgsContains(String name, out int index) {
			String regStr = @"[-/]" + (name.Equals("?") ? @"\" : "") + name;
			Regex reg = new Regex(regStr);
			index = 0;
			for (int i = 0; i < Args.Length; i++) {
				if (reg.IsMatch(Args[i].ToLower()) && (name.Length) + 1 == Args[i].Length) {
					index = i;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns a value indicating whether or not a string is a switch
		/// </summary>
		public bool isSwitch(String arg) {
			if (!(arg.StartsWith("-") || arg.StartsWith("/")))
				return false;
			String b = arg.Trim(new Char[] { '-' });
			arg = b.Trim(new Char[] { '/' }).ToLower();
			foreach (var colOption in Options.Values) {
				if (colOption.Name.Equals(arg))
					return true;
				if (colOption.ShortName != null && colOption.ShortName.Equals(arg))
					return true;
			}
			return false;
		}

		public bool SwitchProvided(CommandLineOption option) {
			return SwitchProvided(option.Name);
		}

		/// <returns> A value indicating whether or not the switch was provided. </returns>
		public bool SwitchProvided(string optionname) {
			return Options.ContainsKey(optionname) && Options[optionname].provided;
		}

		/// <returns> String value of the Option's Value </returns>
		public String GetValue(String option, String valueName) {
			return Options[option.ToLower()].Values[valueName.ToLower()];
		}

		/// <param name="value"> The value returned by the valueName (empty string if none) </param>
		/// <returns> Whether or not the Value was found </returns>
		public bool GetValue(String option, String valueName, out String value) {
			value = String.Empty;
			option = option.ToLower();
			valueName = valueName.ToLower();
			if (!Options.ContainsKey(option))
				return false;
			if (!Options[option].HasValueName(valueName))
				return false;
			if ((value = Options[option].Values[valueName]) == null)
				return false;
			else
				return true;
		}
	}
	/// <summary>
	/// Used as a command line argument
	/// </summary>
	public class CommandLineOption {
		#region Fields

		/// <summary>
		/// The value associated with this switch (could be a string, int, whatever)
		/// </summary>
		public NameValueCollection Values;
		/// <summary>
		/// Whether or not this switch is required by the application
		/// </summary>
		public bool Required;
		/// <summary>
		/// The name of the switch (i.e. "-help")
		/// </summary>
		public string Name;
		/// <summary>
		/// Whether or not this switch was provided on the command line
		/// </summary>
		public bool provided;
		/// <summary>
		/// A short description of what this switch does
		/// </summary>
		public string Description;
		/// <summary>
		/// The acceptable short name for this switch
		/// </summary>
		public string ShortName;

		#endregion

		#region Properties


		public string DisplayName {
			get { return "-" + Name; }
		}

		public string DisplayShortName {
			get { return "-" + ShortName; }
		}

		#endregion



		/// <summary>
		/// Creates a new Switch
		/// </summary>
		public CommandLineOption() {
			Values = new NameValueCollection();
			Required = true;
		}
		/// <summary>
		/// Creates a new Switch
		/// </summary>
		public CommandLineOption(String name)
			: this() {
			Name = name.ToLower();
		}
		public CommandLineOption(bool required, String name)
			: this(name) {
			Required = required;
		}
		/// <summary>
		/// Creates a new Switch
		/// </summary>
		public CommandLineOption(String name, String shortName)
			: this(name) {
			ShortName = shortName.ToLower();
		}
		public CommandLineOption(bool required, String name, String shortName)
			: this(required, name) {
			ShortName = shortName.ToLower();
		}
		/// <summary>
		/// Creates a new Switch
		/// </summary>
		public CommandLineOption(String name, String shortName, String valueName)
			: this(name, shortName) {
			this.AddValue(valueName);
		}
		public CommandLineOption(bool required, String name, String shortName, String valueName)
			: this(required, name, shortName) {
			this.AddValue(valueName);
		}
		/// <summary>
		/// Creates a new Switch
		/// </summary>
		public CommandLineOption(String name, String shortName, String valueName, String description)
			: this(name, shortName, valueName) {
			Description = description;
		}
		public CommandLineOption(bool required, String name, String shortName, String valueName, String description)
			: this(required, name, shortName, valueName) {
			Description = description;
		}

		/// <summary>
		/// Attaches a value name to a command line switch
		/// </summary>
		public void AddValue(String valueName) {
			Values.Add(valueName.ToLower(), null);
		}

		public String GetUsageString() {
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("\t" + this.DisplayName);
			sb.AppendLine("\t\tAbbreviation:\t" + this.DisplayShortName);
			sb.AppendLine("\t\tRequired:\t" + (Required?"Yes":"No"));
			sb.AppendLine("\t\tParameters:");
			foreach (String parameter in Values.AllKeys) {
				sb.Append("\t\t\t");
				sb.AppendLine(parameter);
			}
			sb.AppendLine("\t\tDescription: " + Description);
			return sb.ToString();
		}

		public bool HasValueName(String valueName) {
			foreach (String key in Values.AllKeys) {
				if (key.ToLower().Equals(valueName))
					return true;
			}
			return false;
		}

		static public CommandLineOption DefaultStartServiceOption() {
			return new CommandLineOption(false, CommandLineParser.SwitchNameStartService) {
				Description = "Starts the registered service if the service is not running. The service must have been previously registered. The register switch is processed prior to the start switch so that they may be specified at the same time."
			};
		}

		static public CommandLineOption DefaultStopServiceOption() {
			return new CommandLineOption(false, CommandLineParser.SwitchNameStopService) {
				Description = "Stops the registered service if the service is running. The service must have been previously registered."
			};
		}

		static public CommandLineOption DefaultRegisterServiceOption() {
			return new CommandLineOption(false, CommandLineParser.SwitchNameRegister, "r") {
				Description = "The register switch registers this application to the list of Windows services. The configure switch is a pre-requisite for the register switch."
			};
		}

		static public CommandLineOption DefaultUnregisterServiceOption() {
			return new CommandLineOption(false, CommandLineParser.SwitchNameUnregister, "u") {
				Description = "The unregister switch unregisters this application from the list of Windows services."
			};
		}
		static public CommandLineOption DefaultDatabaseUpgradeSTOption() {
			return new CommandLineOption(false, CommandLineParser.SwitchNameUpgradeShortTermDb, "ust") {
				Description = "The upgradest switch upgrades the short term database to the application's version of the database."
			};
		}
		static public CommandLineOption DefaultDatabaseUpgradeLTOption() {
			return new CommandLineOption(false, CommandLineParser.SwitchNameUpgradeLongTermDb, "ult") {
				Description = "The upgradelt switch upgrades the long term database to the application's version of the database."
			};
		}

		static public CommandLineOption DefaultVerboseOption() {
			return new CommandLineOption(false, CommandLineParser.SwitchNameVerbose, "v") {
				Description = "The verbose option enables debugging and logging functionality."
			};
		}
	}
}
