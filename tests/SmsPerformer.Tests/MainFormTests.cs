/*
 * Tests that drive the real MainForm and its forms on the test thread. Start writes
 * SmsPerformer.cfg and the plugin options to the working folder, and the window reads them as it
 * is built. Each test then clicks menu items and buttons, which Field finds by reflection. Modal
 * dialogs are answered by a timer in Answering, and work that finishes later is awaited by pumping
 * messages in WaitFor. The modem comes from ModemStandIn, and every expected sent text ends in "
 * Demo".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SmsP_Engine;
using SmsP_Processor;
using SMSPerformer;
using SmsPSender;
using Xunit;

namespace SmsPerformer.Tests
{
    /// <summary>
    /// The program's window and forms, started from a configuration set for the modem stand-in.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// The main window, closed when disposed so that its timers stop even after a failed
        /// assertion.
        /// </summary>
        private sealed class Window : IDisposable
        {
            /// <summary>
            /// The form is shown at once, so its Load handling has run before a test clicks
            /// anything.
            /// </summary>
            public Window(MainForm form)
            {
                Form = form;
                Form.Show();
            }

            public MainForm Form { get; private set; }

            public void Dispose()
            {
                // A test may have closed the form already, so Close is skipped then, but Dispose
                // runs either way.
                if (!Form.IsDisposed)
                {
                    Form.Close();
                }
                Form.Dispose();
            }
        }

        private static Window Start(Action<SMSPerformerConfig> change)
        {
            // The base configuration sends by modem on COM5 at 9600 with empty gateway options,
            // the DBPlugin as default and one GW_Error notification. change adjusts it before it
            // is saved under the name the window loads.
            SMSPerformerConfig config = new SMSPerformerConfig();
            config.COMPortNo = 5;
            config.COMPortSpeed = 9600;
            config.SendSMS.SendMode = SmsPCoreConst.Modem;
            config.SendSMS.GatewayOptions = new GatewayOptions();
            config.Plugins.Add(new PluginInfo { Name = "DBPlugin", Path = SmsOperationsTests.PluginFile, IsDefault = true });
            config.Notifications.Add(new Notify { Event = EventsType.GW_Error, Number = "+380509990000", SMSText = "Gateway down" });
            change(config);
            SMSPerformerConfig.SaveToXmlFile("SmsPerformer.cfg", config);
            // The plugin options map the command PING to the text PONG, which later tests expect
            // back from the plugin.
            SmsOperationsTests.WriteOptions("Data Source=127.0.0.1,1",
                SmsOperationsTests.Command("PING", SmsOperationsTests.Action(Constants.WordText, "PONG")));
            return new Window(new MainForm());
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a non-public instance field of the owner's runtime type by name. A wrong name
            // makes GetField return null, which fails here with a NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Opens a form from the main window's menu.
        /// </summary>
        private static Form Open(MainForm main, string menuItem)
        {
            // The clicked item must show a form that is not modal, which is then the last entry of
            // Application.OpenForms.
            Field<ToolStripMenuItem>(main, menuItem).PerformClick();
            return Application.OpenForms.Cast<Form>().Last();
        }

        /// <summary>
        /// Runs the action, closing each message box it shows and handing each other dialog to
        /// fill; gives the texts of the message boxes.
        /// </summary>
        private static List<string> Answering(Action action, Action<Form> fill = null)
        {
            List<string> texts = new List<string>();
            bool filling = false;
            // A Windows Forms timer ticks on this thread. It keeps ticking while a dialog or
            // message box opened inside action runs its own message loop, and that is how the
            // dialog gets answered.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // The modal forms are copied to a list first, because closing one changes
                // Application.OpenForms while it is being walked.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Message boxes appear as forms of the type MessageBoxForm, with their text in
                    // the field msgbox_text.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add(Field<string>(form, "msgbox_text"));
                        form.Close();
                    }
                    else if (fill != null && !filling)
                    {
                        // Filled outside the tick, as the dialog's OK may show a message box.
                        filling = true;
                        // filling stays true until fill returns, so later ticks leave the dialog
                        // alone while its handler is queued or running. If fill leaves the dialog
                        // open, a later tick hands it over again.
                        form.BeginInvoke(new Action(() =>
                        {
                            fill(form);
                            filling = false;
                        }));
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is stopped even when action throws, so it answers no dialogs once
                // action is over.
                timer.Stop();
            }
            return texts;
        }

        private static string Log(MainForm main)
        {
            return Field<TextBox>(main, "logTextBox").Text;
        }

        private static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Messages are pumped so the window's timers and queued invokes can run. After 15
            // seconds it stops without failing and leaves the assertions that follow to report the
            // timeout.
            while (!done() && watch.ElapsedMilliseconds < 15000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void StartsFromItsConfigurationAndAnswersThroughItsTimer()
        {
            using (TempFolder folder = new TempFolder())
            using (ModemStandIn modem = new ModemStandIn(folder))
            {
                // The black list is written before the window is built, so the window reads it at
                // start. modem.Receive queues the incoming ping.
                File.WriteAllText("BlackList.txt", "+38067*");
                modem.Receive("1", "+380501234567", "ping");
                using (Window window = Start(config =>
                {
                    config.ReceiveSMS.Enabled = true;
                    config.ReceiveSMS.Storage = SmsPCoreConst.Sim;
                    // Receiving from the SIM with a scan interval of 1 lets the window's timer
                    // fetch the ping, run the plugin and send its answer by modem.
                    config.ReceiveSMS.ScanInterval = 1;
                }))
                {
                    MainForm form = window.Form;
                    // The window has loaded the one plugin, the black list and the notification
                    // from its configuration.
                    Assert.Equal(1, form.Operations.Count);
                    Assert.True(form.PhonesBlackList.IsExistsInBlackList("+380671234567"));
                    Assert.Equal("+380509990000", form.ProgramConfig.Notifications[0].Number);
                    WaitFor(() => modem.Sent().Length > 0);
                    // The configuration file is deleted before closing, and it reappears with
                    // COMPortNo 5, which shows that closing the window writes the configuration
                    // back.
                    File.Delete("SmsPerformer.cfg");
                    form.Close();
                }
                Assert.Equal(new[] { "+380501234567: PONG Demo" }, modem.Sent());
                Assert.Contains("<COMPortNo>5</COMPortNo>", File.ReadAllText("SmsPerformer.cfg"));
            }
        }

        [Fact]
        public void BrokenConfigurationIsLoggedKeptAndLeavesSendingOff()
        {
            using (TempFolder folder = new TempFolder())
            {
                // A configuration that cannot be read is logged with the text naming
                // SmsPerformer.cfg. Operations stays null and the send, USSD, emulation and
                // connect items are disabled, but the window still shows.
                File.WriteAllText("SmsPerformer.cfg", "broken");
                // ResourceStorage is cleared before the window is built, yet the number check
                // afterwards gives the Russian text, so building the window sets it again.
                EncodingChecks.ResourceStorage = null;
                using (Window window = new Window(new MainForm()))
                {
                    MainForm form = window.Form;
                    Assert.True(form.Visible);
                    Assert.Contains("Ошибка: файл конфигурации SmsPerformer.cfg не найден", Log(form));
                    Assert.Null(form.Operations);
                    foreach (string item in new[] { "SendToolStripMenuItem", "UssdToolStripMenuItem", "EmulationToolStripMenuItem", "ConnectMenuItem" })
                    {
                        Assert.False(Field<ToolStripMenuItem>(form, item).Enabled, item);
                    }
                    string error = string.Empty;
                    EncodingChecks.IsCorrectPhoneNumber("+3805", ref error);
                    Assert.Contains("недостаточное количество", error);

                    // The notification dialog still works without a loaded configuration and adds
                    // to an empty notification list.
                    Answering(Field<ToolStripMenuItem>(form, "NotificationMenuItem").PerformClick, dialog =>
                    {
                        Field<ComboBox>(dialog, "notificationTypeComboBox").SelectedIndex = 0;
                        Field<TextBox>(dialog, "phoneTextBox").Text = "+380508887766";
                        Field<Button>(dialog, "OkButton1").PerformClick();
                    });
                    Assert.Single(form.ProgramConfig.Notifications);
                }
                // After closing, the broken file is unchanged, so a configuration that failed to
                // load is not written back.
                Assert.Equal("broken", File.ReadAllText("SmsPerformer.cfg"));
            }
        }

        [Fact]
        public void FailedConnectLeavesThePortClosed()
        {
            using (TempFolder folder = new TempFolder())
            using (ModemStandIn modem = new ModemStandIn(folder))
            {
                // With the failure switched on, the connect on start fails. The log shows the
                // error and no AT+CGMI command, so no modem command follows the failed connect.
                modem.Fail(true);
                using (Window window = Start(config => config.ConnectOnStart = true))
                {
                    // MobileAdv is static, so its state outlives a window; the final assertion
                    // checks that disposing the window disconnects it.
                    Assert.False(MainForm.MobileAdv.IsConnected);
                    Assert.Contains("Ошибка подключения", Log(window.Form));
                    Assert.DoesNotContain("AT+CGMI", Log(window.Form));

                    modem.Fail(false);
                    Field<ToolStripMenuItem>(window.Form, "ConnectMenuItem").PerformClick();
                    Assert.True(MainForm.MobileAdv.IsConnected);
                    Assert.Contains("Подключение успешно выполнено", Log(window.Form));
                }
                Assert.False(MainForm.MobileAdv.IsConnected);
            }
        }

        [Fact]
        public void SendFormSendsToTypedNumbersAndRefusesABadOne()
        {
            using (TempFolder folder = new TempFolder())
            using (ModemStandIn modem = new ModemStandIn(folder))
            using (Window window = Start(config => { }))
            {
                MainForm main = window.Form;
                Form form = Open(main, "SendToolStripMenuItem");
                // The number box takes numbers separated by ';'.
                Field<RadioButton>(form, "numberRadioButton").Checked = true;
                Field<TextBox>(form, "ReceiverNumberTextBox").Text = "+380501111111;+380502222222";
                Field<TextBox>(form, "MessageTextBox").Text = "Привет";
                // The close is queued to run once the click starts pumping messages. Reopening
                // then returns the same form instance, so closing this form does not dispose it.
                form.BeginInvoke(new Action(form.Close));
                List<string> shown = Answering(Field<Button>(form, "SendButton").PerformClick);
                Assert.Equal(new[] { "Отправленные сообщения: 2" }, shown);
                Assert.Same(form, Open(main, "SendToolStripMenuItem"));
                // The send form transliterates the text, so "Привет" goes out as "Privet".
                Assert.Equal(new[] { "+380501111111: Privet Demo", "+380502222222: Privet Demo" }, modem.Sent());

                // One short number refuses the whole list. The message box shows its error and the
                // modem count stays at 2, so the valid first number was not sent either.
                Field<TextBox>(form, "ReceiverNumberTextBox").Text = "+380503333333;+38050";
                shown = Answering(Field<Button>(form, "SendButton").PerformClick);
                Assert.Contains("недостаточное количество", shown.Single());
                Assert.Equal(2, modem.Sent().Length);
                form.Close();
            }
        }

        [Fact]
        public void SendFormTakesTenNumbersFromAListByModemWithoutLicence()
        {
            using (TempFolder folder = new TempFolder())
            using (ModemStandIn modem = new ModemStandIn(folder))
            using (Window window = Start(config => { }))
            {
                MainForm main = window.Form;
                // Twelve numbers, +380501111110 to +380501111121, are written by relative path and
                // then named through folder.File, so the test expects the working folder to be the
                // temporary one. Only the first ten are sent, the tenth being +380501111119.
                File.WriteAllLines("phones.txt", Enumerable.Range(10, 12).Select(i => "+3805011111" + i));
                Form form = Open(main, "SendToolStripMenuItem");
                Field<RadioButton>(form, "phonesFileNameRadioButton").Checked = true;
                Field<TextBox>(form, "phonesFileNameTextBox").Text = folder.File("phones.txt");
                Field<TextBox>(form, "MessageTextBox").Text = "hello";
                Assert.Equal(new[] { "Отправленные сообщения: 10" }, Answering(Field<Button>(form, "SendButton").PerformClick));
                Assert.Equal(10, modem.Sent().Length);
                Assert.Equal("+380501111119: hello Demo", modem.Sent()[9]);
                form.Close();
            }
        }

        [Fact]
        public void AddressBookAddsAGroupAndAContactThroughItsDialogs()
        {
            using (TempFolder folder = new TempFolder())
            using (Window window = Start(config => config.COMPortNo = 9))
            {
                MainForm main = window.Form;
                // An XML file that is not closed makes the address book show one error message box
                // instead of opening.
                File.WriteAllText("Contacts.xml", "<ContactList><ContactGroup Name=\"default\"><Contact Phone=\"+380501234567\"/>");
                Assert.Contains("Сообщите об ошибке", Answering(Field<ToolStripMenuItem>(main, "AddressBookToolStripMenuItem").PerformClick).Single());
                File.WriteAllText("Contacts.xml", "<ContactList><ContactGroup Name=\"default\"/><ContactGroup Name=\"Друзья\"/></ContactList>");
                Form book = Open(main, "AddressBookToolStripMenuItem");
                // Adding the existing group name "Друзья" again is accepted, and the saved book
                // lists it twice.
                Answering(Field<Button>(book, "addGroupButton").PerformClick, dialog =>
                {
                    Field<TextBox>(dialog, "groupNameTextBox").Text = "Друзья";
                    Field<Button>(dialog, "okButton").PerformClick();
                });
                // Row 2 is the group just added, third in the grid, so the new contact goes into
                // it.
                Field<DataGridView>(book, "groupsDataGridView").CurrentCell = Field<DataGridView>(book, "groupsDataGridView").Rows[2].Cells[0];
                List<string> shown = Answering(Field<Button>(book, "addContactButton").PerformClick, dialog =>
                {
                    Field<TextBox>(dialog, "nameTextBox").Text = "Иван";
                    // The first fill finds the phone box empty and types a short number. OK
                    // refuses it with a message box and the dialog stays open, so a later tick
                    // fills in the full number, which is saved.
                    Field<TextBox>(dialog, "phoneTextBox").Text = Field<TextBox>(dialog, "phoneTextBox").Text.Length == 0 ? "+3805012" : "+380501234567";
                    Field<Button>(dialog, "okButton").PerformClick();
                });
                book.Close();
                main.Close();

                Assert.Contains("недостаточное количество", shown.Single());
                AddressBook saved;
                // Loading only reads, so a reader that bars writers does not stop it.
                using (new FileStream("Contacts.xml", FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    saved = AddressBook.LoadFromXmlFile("Contacts.xml");
                }
                // Closing the book and the window saves Contacts.xml, and the first group's name
                // comes back as SmsPCoreConst.DefualtGroupName.
                Assert.Equal(new[] { SmsPCoreConst.DefualtGroupName, "Друзья", "Друзья" }, saved.ContactList.Select(g => g.Name).ToArray());
                Assert.Equal("+380501234567", saved.ContactList[2].Contacts.Single().Phone);
                Assert.Equal("Иван", saved.ContactList[2].Contacts.Single().Name);
            }
        }

        [Fact]
        public void UssdFormLogsTheAnswerAndRefusesAMalformedRequest()
        {
            using (TempFolder folder = new TempFolder())
            using (new ModemStandIn(folder))
            using (Window window = Start(config => { }))
            {
                MainForm main = window.Form;
                Form form = Open(main, "UssdToolStripMenuItem");
                // A request without the leading '*' is refused with the forbidden-characters
                // message. "*111#" is then sent, the form hides once the answer arrives, and the
                // answer is written to the main log.
                Field<TextBox>(form, "USSDRequestTextBox").Text = "111#";
                Assert.Contains("запрещенные символы", Answering(Field<Button>(form, "SendButton").PerformClick).Single());
                Field<TextBox>(form, "USSDRequestTextBox").Text = "*111#";
                Field<Button>(form, "SendButton").PerformClick();
                WaitFor(() => false.Equals(form.Visible));
                Assert.Contains("USSD ответ на *111#: Balance: 123.45", Log(main));
            }
        }

        [Fact]
        public void EmulationFormShowsThePluginAnswerAndSendsTheTypedText()
        {
            using (TempFolder folder = new TempFolder())
            using (ModemStandIn modem = new ModemStandIn(folder))
            using (Window window = Start(config => { }))
            {
                MainForm main = window.Form;
                Form form = Open(main, "EmulationToolStripMenuItem");
                Field<TextBox>(form, "ReceiverNumberTextBox").Text = "+380501234567";
                Field<TextBox>(form, "MessageTextBox").Text = "hello";
                Assert.Equal(new[] { "Отправленные сообщения: 1" }, Answering(Field<Button>(form, "SendButton").PerformClick));
                Field<TextBox>(form, "MessageTextBox").Text = "ping";
                // The process button runs the plugin on the typed text without sending it and
                // shows its PONG answer in localResultTextBox. The answer arrives later, hence the
                // wait.
                Field<Button>(form, "processButton").PerformClick();
                WaitFor(() => Field<TextBox>(form, "localResultTextBox").Text.Contains("PONG"));
                Assert.Contains("PONG", Field<TextBox>(form, "localResultTextBox").Text);

                // Sending from this form also transliterates the text.
                Field<TextBox>(form, "MessageTextBox").Text = "Привет";
                Assert.Equal(new[] { "Отправленные сообщения: 1" }, Answering(Field<Button>(form, "SendButton").PerformClick));
                Assert.Equal(new[] { "+380501234567: hello Demo", "+380501234567: Privet Demo" }, modem.Sent());
                form.Close();
            }
        }

        [Fact]
        public void NotificationFormAddsANotificationToTheConfiguration()
        {
            using (TempFolder folder = new TempFolder())
            using (Window window = Start(config => config.COMPortNo = 9))
            {
                MainForm main = window.Form;
                // The dialog adds a GW_Error notification after the one Start configured. Closing
                // the window saves both, and the added one reloads as the second entry.
                Answering(Field<ToolStripMenuItem>(main, "NotificationMenuItem").PerformClick, dialog =>
                {
                    Field<ComboBox>(dialog, "notificationTypeComboBox").SelectedIndex = 0;
                    Field<TextBox>(dialog, "phoneTextBox").Text = "+380508887766";
                    Field<TextBox>(dialog, "messageTextBox").Text = "Шлюз недоступен";
                    Field<Button>(dialog, "OkButton1").PerformClick();
                });
                Assert.Equal(2, main.ProgramConfig.Notifications.Count);
                main.Close();

                Notify added = SMSPerformerConfig.LoadFromXmlFile("SmsPerformer.cfg").Notifications[1];
                Assert.Equal(EventsType.GW_Error, added.Event);
                Assert.Equal("+380508887766", added.Number);
                Assert.Equal("Шлюз недоступен", added.SMSText);
            }
        }

        /// <summary>
        /// Without a licence, by modem: ten numbers of a file, the text transliterated; a file of
        /// which nothing could be sent is kept.
        /// </summary>
        [Fact]
        public void OutBoxFilesAreSentUnderTheDemoRulesAndKeptWhileSendingFails()
        {
            using (TempFolder folder = new TempFolder())
            using (ModemStandIn modem = new ModemStandIn(folder))
            {
                // The scanned folder is created by relative path before start, and the same folder
                // is reached through folder.File below.
                Directory.CreateDirectory("OutBox");
                using (Window window = Start(config =>
                {
                    config.ConnectOnStart = true;
                    config.OutBoxOptions.Enabled = true;
                    config.OutBoxOptions.ScanInterval = 1;
                    config.OutBoxOptions.OutBoxFolder = "OutBox";
                }))
                {
                    Assert.True(MainForm.MobileAdv.IsConnected);
                    // The modem fails only after the connection is up, so the first scan finds the
                    // file but sends nothing.
                    modem.Fail(true);
                    // The text is not to be transliterated and there are twelve numbers, yet the
                    // sent texts come out as "Schet" and only the first ten numbers are used.
                    SmsXml message = new SmsXml { TextMessage = "Счёт", Transliterate = false, Encoding = GatewayEncoding.EncodingCyr };
                    message.Phones.AddRange(Enumerable.Range(10, 12).Select(i => "+3805011111" + i));
                    // The message is saved under another name and then moved in, so a scan never
                    // sees a half-written XML file.
                    SmsXml.SaveToXmlFile(folder.File("1.tmp"), message);
                    File.Move(folder.File("1.tmp"), folder.File("OutBox/1.xml"));

                    WaitFor(() => Log(window.Form).Contains("Ошибка OutBox/1.xml"));
                    Assert.Contains("Ошибка OutBox/1.xml Отправленные сообщения: 0", Log(window.Form));
                    // With nothing sent, the file is logged as an error and kept for the next
                    // scan. Once the modem works again, ten messages go out and the file is
                    // removed.
                    Assert.True(File.Exists("OutBox/1.xml"));

                    modem.Fail(false);
                    WaitFor(() => modem.Sent().Length == 10 && !File.Exists("OutBox/1.xml"));
                    Assert.Contains("Вы используете демо-версию", Log(window.Form));
                }
                Assert.Equal(Enumerable.Range(10, 10).Select(i => "+3805011111" + i + ": Schet Demo"), modem.Sent());
                Assert.False(File.Exists(folder.File("OutBox/1.xml")));
            }
        }
    }
}
