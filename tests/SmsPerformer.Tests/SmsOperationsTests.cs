/*
 * Loads the DBPlugin.dll found beside the tests into SmsOperations the way the program does, and
 * checks how messages are routed: commands with aliases and wildcards; file, empty and
 * stored-procedure answers; the default and error actions; options created when missing; and
 * loading from a plug-in folder. The helpers work as a chain. Command and Action build the option
 * entries, WriteOptions saves them as DatabasePlugin.cfg in the current directory, Load loads the
 * plug-in, which reads that file, and Answer runs one message through. Tests wrap their work in a
 * TempFolder, and the assertions expect relative paths to land there.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SmsP_Engine;
using SmsP_Processor;
using Xunit;

namespace SmsPerformer.Tests
{
    /// <summary>
    /// Messages routed by SmsOperations to the DB plug-in, loaded as the program loads it.
    /// </summary>
    public class SmsOperationsTests
    {
        internal static string PluginFile
        {
            // The plug-in is looked up next to the test assembly, so it has to be present in the
            // output folder.
            get { return Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DBPlugin.dll"); }
        }

        internal static BaseAction Action(string answerType, string answerValue)
        {
            return new BaseAction { AnswerType = answerType, AnswerValue = answerValue };
        }

        internal static PluginCommand Command(string name, BaseAction action, params string[] aliases)
        {
            return new PluginCommand { BaseCommand = name, Action = action, CommandAliases = new List<string>(aliases) };
        }

        /// <summary>
        /// Writes DatabasePlugin.cfg into the current folder, where the plug-in reads it under Mono,
        /// and loads the plug-in into a new SmsOperations.
        /// </summary>
        internal static SmsOperations Load(string connectionString, params PluginCommand[] commands)
        {
            // The options are written before loading because the plug-in reads its options file as
            // it loads.
            WriteOptions(connectionString, commands);
            SmsOperations operations = new SmsOperations();
            operations.AddPlugins(PluginManager.LoadPlugin(PluginFile, true), true);
            return operations;
        }

        internal static void WriteOptions(string connectionString, params PluginCommand[] commands)
        {
            PluginOptions options = new PluginOptions();
            options.ConnectionString = connectionString;
            options.PluginCommands.AddRange(commands);
            // Every loaded plug-in answers unmatched messages with Default answer and failures
            // with Error answer, and the tests below check against these texts.
            options.DefaultAction = Action(Constants.WordText, "Default answer");
            options.ErrorAction = Action(Constants.WordText, "Error answer");
            options.SaveToXmlFile("DatabasePlugin.cfg");
        }

        internal static Sms Answer(SmsOperations operations, string text)
        {
            // The sender is fixed, so procedure answers that echo the number expect +380501234567.
            Sms sms = new Sms("+380501234567", System.DateTime.Now, text);
            operations.AnswerMessageFull(sms);
            return sms;
        }

        [Fact]
        public void CommandsAreAnsweredByTheirAction()
        {
            using (TempFolder folder = new TempFolder())
            {
                File.WriteAllText(folder.File("help.txt"), "Help text");
                SmsOperations operations = Load("Data Source=127.0.0.1,1",
                    Command("PING", Action(Constants.WordText, "PONG")),
                    Command("HELP", Action(Constants.WordFile, folder.File("help.txt")), "?"),
                    Command("STOP", Action(Constants.WordNone, null)),
                    Command("BAL*", Action(Constants.WordText, "Balance")),
                    Command("*ZAP*", Action(Constants.WordText, "Zap")));

                // Leading spaces and case are ignored when matching, and only the first word is
                // the command: "  ping  me" matches PING, and InMessageCommand holds ping.
                Sms sms = Answer(operations, "  ping  me");
                Assert.Equal("ping", sms.InMessageCommand);
                Assert.Equal("PONG", sms.OutMessage);
                Assert.Equal(SmsStatus.Processed, sms.ProcessStatus);
                Assert.Equal("DBPlugin", sms.PluginName);

                // ? is an alias of HELP, whose file action answers with the contents of help.txt.
                Assert.Equal("Help text", Answer(operations, "? please").OutMessage);
                // BAL* matches balance by prefix, and *ZAP* matches zap with nothing on either
                // side.
                Assert.Equal("Balance", Answer(operations, "balance").OutMessage);
                Assert.Equal("Zap", Answer(operations, "zap").OutMessage);

                // A None action leaves the answer empty and marks the message as processed without
                // an answer, which does not raise the error flag.
                sms = Answer(operations, "STOP");
                Assert.Equal(string.Empty, sms.OutMessage);
                Assert.Equal(SmsStatus.ProcessedWithoutAnswer, sms.ProcessStatus);
                Assert.False(operations.IsErrorAccrue);
            }
        }

        [Fact]
        public void UnmatchedMessageGoesToTheDefaultPlugin()
        {
            using (TempFolder folder = new TempFolder())
            {
                Sms sms = Answer(Load("Data Source=127.0.0.1,1", Command("PING", Action(Constants.WordText, "PONG"))), "hello there");
                // No command matches, so the message is marked Default and answered by the default
                // action.
                Assert.Equal("Default answer", sms.OutMessage);
                Assert.Equal(MessageProcess.Default, sms.ProcessType);
                Assert.Equal(SmsStatus.Processed, sms.ProcessStatus);

                // Calling the plug-in directly, with ProcessType already set to Default, must give
                // the same Processed result without going through SmsOperations.
                sms = new Sms("+380501234567", System.DateTime.Now, "hello there") { ProcessType = MessageProcess.Default };
                Assert.Equal(SmsStatus.Processed, PluginManager.LoadPlugin(PluginFile, true)[0].ProcessSMS(sms));
            }
        }

        [Fact]
        public void ProcedureAnswersItsCommandAndAFailingOneGetsTheErrorAction()
        {
            using (TempFolder folder = new TempFolder())
            using (SqlServerStandIn server = new SqlServerStandIn(StandIn.FreePort()))
            {
                // The three names cover a plain procedure, a procedure that does not exist, and a
                // schema-qualified name in brackets.
                SmsOperations operations = Load(server.ConnectionString,
                    Command("DBTEST", Action(Constants.WordStoredProcedure, "sp_DbTest")),
                    Command("BAD", Action(Constants.WordStoredProcedure, "sp_Missing")),
                    Command("SCHEMA", Action(Constants.WordStoredProcedure, "[dbo].[sp_DbTest]")));

                Sms sms = Answer(operations, "dbtest how are you");
                // The procedure answer combines the command, the sender and the text after the
                // command: dbtest how are you becomes DBTEST answer for +380501234567: how are
                // you.
                Assert.Equal("DBTEST answer for +380501234567: how are you", sms.OutMessage);
                Assert.Equal("DBTEST", sms.InMessageCommand);
                Assert.Equal(SmsStatus.Processed, sms.ProcessStatus);
                Assert.False(operations.IsErrorAccrue);
                Assert.Equal("SCHEMA answer for +380501234567: x", Answer(operations, "schema x").OutMessage);

                // A missing procedure raises the error flag, puts the procedure name in
                // ErrorMessage and switches the answer to the error action.
                sms = Answer(operations, "BAD 1");
                Assert.True(operations.IsErrorAccrue);
                Assert.Contains("sp_Missing", operations.ErrorMessage);
                Assert.Equal("Error answer", sms.OutMessage);
                Assert.Equal(SmsStatus.Error, sms.ProcessStatus);

                // ConnectionString is static, so it is shared by every StoredProcedure; here it is
                // set before the constructor runs.
                StoredProcedure.ConnectionString = server.ConnectionString;
                StoredProcedure procedure = new StoredProcedure("sp_DbTest");
                procedure["@Amount"].SqlDbType = System.Data.SqlDbType.Decimal;
                procedure["@Amount"].Value = 0m;
                // CheckNull turns the decimal zero into DBNull, so a zero amount reaches the
                // procedure as NULL.
                procedure.CheckNull();
                Assert.Equal(System.DBNull.Value, procedure["@Amount"].Value);
            }
        }

        [Fact]
        public void MissingOptionsFileIsCreatedWithDefaults()
        {
            using (TempFolder folder = new TempFolder())
            {
                SmsOperations operations = new SmsOperations();
                operations.AddPlugins(PluginManager.LoadPlugin(PluginFile, true), true);
                // Loading without an options file writes DatabasePlugin.cfg with defaults into the
                // current folder, which here is the TempFolder.
                Assert.True(File.Exists(folder.File("DatabasePlugin.cfg")));
                PluginOptions options = new PluginOptions();
                options.LoadFromXmlFile(folder.File("DatabasePlugin.cfg"));
                Assert.Equal("DBTEST", options.PluginCommands[0].BaseCommand);
                Assert.Equal("sp_DbTest", options.PluginCommands[0].Action.AnswerValue);
                // With the default options, unmatched text is answered with Default answer text...
                Assert.Equal("Default answer text...", Answer(operations, "anything").OutMessage);
            }
        }

        /// <summary>
        /// Because the class lists IMessageProcessor again, an Initialize(string) declared by that
        /// interface maps to this hiding method rather than the base one, so a call through the
        /// interface throws an IOException carrying the path.
        /// </summary>
        public class FailingPlugin : DBPlugin.DatabasePlugin, IMessageProcessor
        {
            public new void Initialize(string pluginPath)
            {
                throw new IOException(pluginPath);
            }
        }

        /// <summary>
        /// An interface derived from IMessageProcessor; being an interface it cannot be created, so
        /// LoadType is expected to leave it out.
        /// </summary>
        public interface IPlugin : IMessageProcessor
        {
        }

        /// <summary>
        /// A relative plug-in folder with a native dll, a plug-in that fails to initialize and an
        /// interface beside the DB plug-in.
        /// </summary>
        [Fact]
        public void PluginFolderGivesTheWorkingPlugins()
        {
            using (TempFolder folder = new TempFolder())
            {
                // The folder is given as a relative path, so it resolves against the current
                // folder.
                Directory.CreateDirectory("plugins");
                File.Copy(PluginFile, "plugins/DBPlugin.dll");
                File.Copy(typeof(FailingPlugin).Assembly.Location, "plugins/Tests.dll");
                // A native library copied under a .dll name, which loading has to skip.
                File.Copy(Path.Combine(StandIn.Stubs, "modem/bin/ptyshim.so"), "plugins/native.dll");
                // Of the three files, only DatabasePlugin is expected back: the native file and
                // the plug-in whose Initialize throws are left out without failing the load.
                Assert.Equal("DatabasePlugin", PluginManager.LoadPlugins("plugins").Single().GetType().Name);
                Assert.DoesNotContain(typeof(IPlugin), new PluginSearcher().LoadType(typeof(IPlugin).Assembly.Location));
            }
        }
    }
}
