/*
 * Builds a parser with one required switch, dbconfig (short form db), which takes a server value,
 * plus the default verbose switch. It checks both successful parsing and the messages TryParse
 * collects on failure.
 */
using Genesis;
using Xunit;

namespace Genesis.Tests
{
    public class CommandLineParserTests
    {
        private static CommandLineParser Parser(params string[] args)
        {
            var p = new CommandLineParser(args);
            // As the lookups below show, the switch named by SwitchNameDbConfig answers to
            // dbconfig, and the expected messages show it is required and needs its server value.
            p.AddOption(new CommandLineOption(true, CommandLineParser.SwitchNameDbConfig, "db", "server"));
            p.AddOption(CommandLineOption.DefaultVerboseOption());
            return p;
        }

        [Fact]
        public void ParsesSwitchesShortNamesAndTheirValues()
        {
            // Both the dash and the slash prefix are accepted, and a short name works in place of
            // the full one.
            var p = Parser("-db", "127.0.0.1", "/v");
            Assert.True(p.TryParse(), p.Message.ToString());
            Assert.True(p.SwitchProvided("verbose"));
            Assert.Equal("127.0.0.1", p.GetValue("dbconfig", "server"));
            // Asking for a value name the switch never declared returns false.
            Assert.False(p.GetValue("dbconfig", "port", out string missing));
        }

        [Fact]
        public void ReportsMissingRequiredSwitchesValuesAndUnknownArguments()
        {
            var p = Parser("-v", "stray");
            Assert.False(p.TryParse());
            Assert.Contains("Missing required switch: -dbconfig (-db)", p.Message.ToString());
            Assert.Contains("Unexpected switch: stray.", p.Message.ToString());

            p = Parser("-dbconfig");
            Assert.False(p.TryParse());
            Assert.Contains("The switch dbconfig is missing required value(s)", p.Message.ToString());

            // A help request makes TryParse fail even though no other rule is broken.
            p = Parser("-help");
            Assert.False(p.TryParse());
            Assert.Contains("Help Requested", p.Message.ToString());
        }
    }
}
