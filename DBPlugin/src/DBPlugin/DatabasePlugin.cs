using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using SmsP_Processor;
using SmsP_Engine;
using System.Data.SqlClient;


namespace DBPlugin
{
    public class DatabasePlugin : IMessageProcessor
    {
		PluginOptions PluginOpts = new PluginOptions();
		readonly List<string> CommandsListPrivate = new List<string>();

        StoredProcedure GetDataFromDb;
        const string PluginConfigFileName = "DatabasePlugin.cfg";
        // Название плагина
        string Name            { get { return  AssemblyInfo.GetName().Name;} }
        
        // Информация о сборке плагина
        public Assembly AssemblyInfo                     
		{ 
			get { return   Assembly.GetExecutingAssembly(); }
		}

        string PluginPathPrivate;

        string ErrorMessagePrivate;

        // Список зарегистрированных команд плагина
		public List<string> CommandsList { get { return  CommandsListPrivate; } }

        // Опции плагина по умолчанию
		public PluginOptions DefPluginOptions { get { return  PluginOpts; } }

        // Был ли определён фатальный сбой
        public bool IsErrorOccuredPrivate;

        // Описание ошибки из-за фатального сбоя
		public string ErrorMessage                       { get { return  ErrorMessagePrivate; } }

        // Был ли определён фатальный сбой
		public bool IsErrorOccured                      { get { return  IsErrorOccuredPrivate; } }

        private DebugLogHelper _debugLog;

        // #region Константы по умолчанию
		private const string DefualtAnswerText = "[DefaultAnswer]";
		private const string ErrorAnswerText = "[ErrorAnswer]";
		private const string ErrorDefaultActionNotFound = "Плагин не может работать в режиме обработки по-умолчанию. (Блок параметров «DefualtAction» не найден) ";
		private const string ErrorErrorActionNotFound = "Блок параметров «ErrorAction» не найден ";
		private const string ErrorAnswerTypeNotFound = "Параметр «AnswerType» не задан ";
		private const string ErrorAnswerValueNotFound = "Параметр «AnswerValue» не задан ";
		private const string ErrorBaseCommandNotFound = "Параметр «BaseCommand» не задан ";
		private const string ErrorConnectionStringNotFound = "Параметр «ConnectionString» не задан ";
		private const string DefConnectionString = "Data Source=dbserver;Initial Catalog=testdb;User ID=sa";
		private const string DefDefualtActionAnswerText = "Default answer text...";
		private const string DefErrorActionAnswerText = "Возникли неполадки при создании ответного сообщения!";
		private const string DefCommand1 = "DBTEST";
		private const string DefAnswerValue1 = "sp_DbTest";
		private const string DefExceptionFormat = "{0}.{1}:{2}";
		private const string DefProcInitialize = "Initialize";
		private const string DefProcIsEqualCommandsExt = "IsEqualCommandsExt";
		private const string DefProcIsEqualCommands = "IsEqualCommands";
		private const string DefProcActionAnswerMessage = "ActionAnswerMessage";
		private const string DefProcLoadPluginOption = "LoadPluginOption";
		private const string DefProcCreateDefualtPluginOption = "CreateDefualtPluginOption";
		// #End Region
        // Метод для начальной инициализации плагина, вызывается при его подключении.
        // Параметры:
        // 1)pluginPath путь к каталогу, который выделен для личных нужд плагина,
        // также это каталог в котором хранится сборка определяющая тело плагина.

        // #Region "Initialize"
		public void Initialize(string pluginPath)
		{
			ErrorMessagePrivate = string.Empty;
			IsErrorOccuredPrivate = false;
			try
			{
				PluginPathPrivate = pluginPath;
				LoadPluginOption();

				// Set before any message arrives so that a StoredProcedure created without an
				// explicit connection string uses the configured one.
				StoredProcedure.ConnectionString = PluginOpts.ConnectionString;
				foreach (PluginCommand curCommand in PluginOpts.PluginCommands)
				{
					foreach (string curCmd in curCommand.CommandList)
					{
						CommandsListPrivate.Add(curCmd);
					}
				}
                // Created last, so if loading fails earlier _debugLog stays null and ProcessSMS
                // throws on its first log call.
                _debugLog = new DebugLogHelper(Name, PluginOpts.Debug);
			}
			catch (Exception excp)
			{
				ErrorMessagePrivate = string.Format(DefExceptionFormat, Name, DefProcInitialize, excp.Message);
				IsErrorOccuredPrivate = true;
			}
		}
        // #End Region

        // Метод для обработки сообщения этим плагином, определяється по списку команд,
        // зарегистрированных плагином.

        // #Region "ProcessSMS"

		public SmsStatus ProcessSMS(SMSBase message)
		{
			var Result = SmsStatus.Waiting;
            _debugLog.WriteToLog(String.Format("{0} method started...", "ProcessSMS"));
			message.PluginName = Name;
			try
			{
				message.ErrorMessage = string.Empty;
				ErrorMessagePrivate = string.Empty;
				IsErrorOccuredPrivate = false;
				if (message.ProcessType.Equals(MessageProcess.Command))
				{
					foreach (PluginCommand curCommand in PluginOpts.PluginCommands)
					{
						// The first command in configuration order wins. If nothing matches,
						// Result stays Waiting and no reply is produced.
						if (IsEqualCommands(curCommand, message.InMessageCommand))
						{
							ActionAnswerMessage(message, curCommand.Action);
							Result = message.ProcessStatus;
							break;
						}
					}
				}
				else
				{
					// A non-SMS message always gets the default action, sent as a non-command, so
					// it never reaches a stored procedure.
					if (PluginOpts.DefaultAction == null)
						throw new Exception(ErrorDefaultActionNotFound);
					message.InMessageCommand = DefualtAnswerText;
					ActionAnswerMessage(message, PluginOpts.DefaultAction, false);
					Result = message.ProcessStatus;
				}

                _debugLog.WriteToLog(String.Format(" - process was successfull."));
			}
			catch (Exception excp)
			{
                _debugLog.WriteToLog(String.Format(" - error catched [{0}]", excp.Message));
				message.ErrorMessage += excp.Message;
                ErrorMessagePrivate = excp.Message;
                IsErrorOccuredPrivate = true;
				// The error action runs only after the first failure is recorded, and its answer
				// is sent with the status Error. If it also fails, the status is Error as well and
				// ErrorMessage holds both texts, joined without a separator.
				try
				{
					if (PluginOpts.ErrorAction == null)
						throw new Exception(ErrorErrorActionNotFound);
					message.InMessageCommand = ErrorAnswerText;
					ActionAnswerMessage(message, PluginOpts.ErrorAction, false);
					message.ProcessStatus = SmsStatus.Error;
					Result = message.ProcessStatus;
				}
				catch (Exception fexcp)
				{
                    _debugLog.WriteToLog(String.Format(" - final error catched [{0}]", fexcp.Message));
					message.ErrorMessage += fexcp.Message;
					message.ProcessStatus = SmsStatus.Error;
                    ErrorMessagePrivate = fexcp.Message;
					Result = message.ProcessStatus;
				}
			}

            _debugLog.WriteToLog(String.Format("{0} method finished.\n", "ProcessSMS"));
			return Result;
		}
        // #End Region

		private bool IsEqualCommandsExt(string incomeCommand, string registredCommand)
		{
			bool Result = false;

			try
			{
				incomeCommand = incomeCommand.Trim();
				registredCommand = registredCommand.Trim();

				// The length test lets a pattern be longer than the incoming command by its
				// asterisks, since "*" itself matches nothing. Example: "AB*" (3) accepts "AB" (2),
				// "*AB*" (4) accepts "AB" (2).
				// A pattern containing "#*#" skips the wildcard logic and can match only by the
				// exact comparison below.
				if (registredCommand.Contains("*") & !registredCommand.Contains(Constants.AllCommands) & incomeCommand.Length >= registredCommand.Replace("*", string.Empty).Length)
				{
					// Если есть звёздочки и сразу не определилась строка с шаблоном
					int iFirstAster = registredCommand.IndexOf('*');
					if (iFirstAster == 0)
					{
						// Если звёздочка в начале строки
						if (registredCommand.Length > 1)
						{
							int iSecondAster = registredCommand.IndexOf('*', 1);
							if (iSecondAster > 0)
							{

								// Если есть вторая звёздочка, предаём поиск в строку подстроки (то что между ними)
								string cmdMask = registredCommand.Substring(1, iSecondAster - iFirstAster - 1);
								if (incomeCommand.ToUpper().Contains(cmdMask.ToUpper()))
								{
									Result = true;
								}
							}
							else
							{
								// иначе сравниваем хвост строки, приходящей с хвостом строки команды,
								string mask_str = registredCommand.Substring(iFirstAster + 1, registredCommand.Length - 1);
								// Takes the last Length-1 characters of the incoming command to
								// compare with the tail of the pattern. Example: pattern "*ABC"
								// against "XYZABC" compares "ABC".
								string input_str = incomeCommand.Substring(incomeCommand.Length - (registredCommand.Length - 1), registredCommand.Length - 1);
								if (input_str.ToUpper().Equals(mask_str.ToUpper()))
								{
									Result = true;
								}
							}
						}
					}
					else
					{
						// Если звёздочка в сериняне, тогда сравниваем начала строк
						// Зарегистрированная команда должна быть короче входящей
						string mask_str = registredCommand.Substring(0, iFirstAster);
						// The length test above keeps the incoming command at least as long as the prefix.
						string input_str = incomeCommand.Substring(0, iFirstAster);
						if (input_str.ToUpper().Equals(mask_str.ToUpper()))
						{
							Result = true;
						}
					}

				}
				// A case-insensitive exact match is always tried as well, so a pattern whose
				// wildcard test failed can still match itself literally.
				if (!Result & incomeCommand.ToUpper().Equals(registredCommand.ToUpper()))
				{
					Result = true;
				}

			}
			catch (Exception excp)
			{
				throw new Exception(string.Format(DefExceptionFormat, Name, DefProcIsEqualCommandsExt, excp.Message), excp);
			}
			return Result;
		}

		private bool IsEqualCommands(PluginCommand pluginCommand, string message)
		{
			bool Result;
			try
			{
				if (pluginCommand.BaseCommand == null)
					throw new Exception(ErrorBaseCommandNotFound);

				Result = IsEqualCommandsExt(message, pluginCommand.BaseCommand);

				if (!Result)
				{
					foreach (string curCommand in pluginCommand.CommandAliases)
					{
						Result = IsEqualCommandsExt(message, curCommand);
						// если есть в параметре псевдонимы команд, то сравниваем с ними как с основной командой
						if (Result)
							return true;
					}
				}
			}
			catch (Exception excp)
			{
				throw new Exception(string.Format(DefExceptionFormat, Name, DefProcIsEqualCommands, excp.Message), excp);
			}
			return Result;
		}

        // #Region "ActionAnswerMessage"
		private void ActionAnswerMessage(SMSBase message, BaseAction action, bool isCommand = true)
		{
			try
			{
				if (action.AnswerType == null)
					throw new Exception(ErrorAnswerTypeNotFound);

				// Only command actions configure the database and call a stored procedure. Text,
				// File and None answer commands, the default and the error action alike.
				if (isCommand)
				{
					// Определяем строку подключения. Сначала из действия, иначе из общих параметров плагина.
					if (string.IsNullOrEmpty(action.ConnectionString))
					{
						if (!string.IsNullOrEmpty(PluginOpts.ConnectionString))
						{
							// ConnectionString is static and shared by every StoredProcedure
							// instance, so it is reset on every call. Otherwise one action's
							// connection string would carry over to the next command.
							StoredProcedure.ConnectionString = PluginOpts.ConnectionString;
						}
						else
						{
							throw new Exception(ErrorConnectionStringNotFound);
						}
					}
					else
					{
						StoredProcedure.ConnectionString = action.ConnectionString;
					}
				}
					if (isCommand && action.AnswerType.ToUpper().Equals(Constants.WordStoredProcedure.ToUpper()))
					{
						if (action.AnswerValue == null)
							throw new Exception(ErrorAnswerValueNotFound);

						GetDataFromDb = new StoredProcedure(action.AnswerValue);

						// Stored procedure parameters
						GetDataFromDb["@PhoneNumber"].Value =  message.SmsPhoneNumber;
						GetDataFromDb["@SentTime"].Value =  message.CreateDate;
						GetDataFromDb["@IncomeMessage"].Value =  message.InMessage;

						GetDataFromDb["@OutMessage"].Value = string.Empty;
						GetDataFromDb["@CommandName"].Value = message.InMessageCommand;
						GetDataFromDb["@ResultCode"].Value = message.ProcessStatus;

						_debugLog.WriteToLog(String.Format(" - procedure call [{0}]:", action.AnswerValue));
						_debugLog.WriteToLog(String.Format("   - PhoneNumber   = {0}", message.SmsPhoneNumber));
						_debugLog.WriteToLog(String.Format("   - SentTime      = {0}", message.CreateDate));
						_debugLog.WriteToLog(String.Format("   - IncomeMessage = {0}", message.InMessage));

						GetDataFromDb.ExecuteNonQuery();

						message.OutMessage =  GetDataFromDb["@OutMessage"].Value.ToString();
						message.InMessageCommand =  GetDataFromDb["@CommandName"].Value.ToString();
						message.PluginName = Name;

						_debugLog.WriteToLog(String.Format(" - procedure call result:"));
						_debugLog.WriteToLog(String.Format("   - OutMessage   = {0}", message.OutMessage));
						_debugLog.WriteToLog(String.Format("   - CommandName  = {0}", message.InMessageCommand));
						// An empty reply from the procedure cancels the message. Only a non-empty
						// reply takes its status from @ResultCode, which must fit in a byte.
						if (message.OutMessage.Equals(string.Empty))
						{
							message.ProcessStatus = SmsStatus.ProcessedWithoutAnswer;
						}
						else
						{
							message.ProcessStatus = (SmsStatus)(Convert.ToByte(GetDataFromDb["@ResultCode"].Value));
						}
					}
				else if (action.AnswerType.ToUpper().Equals(Constants.WordNone.ToUpper()))
				{
					message.OutMessage = string.Empty;
					message.ProcessStatus = SmsStatus.ProcessedWithoutAnswer;
				}
				else if (action.AnswerType.ToUpper().Equals(Constants.WordText.ToUpper()))
				{
					if (action.AnswerValue == null)
						throw new Exception(ErrorAnswerValueNotFound);
					message.OutMessage = action.AnswerValue;
					message.ProcessStatus = SmsStatus.Processed;
				}
				else if (action.AnswerType.ToUpper().Equals(Constants.WordFile.ToUpper()))
				{
					if (action.AnswerValue == null)
						throw new Exception(ErrorAnswerValueNotFound);
					using (StreamReader filestr = new StreamReader(action.AnswerValue))
					{
						message.OutMessage = filestr.ReadToEnd();
					}
					message.ProcessStatus = SmsStatus.Processed;
				}
                // GatewayOptions определяет, как GateWay должен обрабатывать сообщения
                // сообщениями при их обработке.  Есть опции по умолчанию, и опции для каждой команды.
                {
                    // Options are layered from the plugin-wide options, then the action's options,
                    // then applied to the message. The later layer overrides the earlier one. This
                    // runs for every answer type.
                    GatewayOptions gatewayOptions = new GatewayOptions();
                        // Применяем опции плагина по умолчанию
                    if (PluginOpts.AltGatewayOptions != null) {
                        gatewayOptions.OverrideConfiguration(PluginOpts.AltGatewayOptions);
                    }
                        // Применяем опции для комманды
                    if (action.AltGatewayOptions != null) {
                        gatewayOptions.OverrideConfiguration(action.AltGatewayOptions);                
                    }
                        // Применяем результаты 
                    message.CurrentGatewayOptions.OverrideConfiguration(gatewayOptions);
                }
            }
			catch (Exception excp)
			{
				throw new Exception(string.Format(DefExceptionFormat, Name, DefProcActionAnswerMessage, excp.Message), excp);
			}
		}
		// #End Region
		// #Region "LoadPluginOption"
		private void LoadPluginOption()
		{
			try
			{
				// A missing file is replaced by defaults that are also saved to disk. An
				// unreadable file is only flagged here, and Initialize carries on with the options
				// it has.
				if (File.Exists(Path.Combine(PluginPathPrivate, PluginConfigFileName)))
				{
					PluginOpts.LoadFromXmlFile(Path.Combine(PluginPathPrivate, PluginConfigFileName));
				}
				else
				{
					CreateDefualtPluginOption();
				}
			}
			catch (Exception excp)
			{
				ErrorMessagePrivate = string.Format(DefExceptionFormat, Name, DefProcLoadPluginOption, excp.Message);
				IsErrorOccuredPrivate = true;
			}
		}
		// #End Region
		// #Region "CreateDefualtPluginOption"
		private void CreateDefualtPluginOption()
		{
			try
			{
                // Дефолтные опции плагина
                PluginOpts.ConnectionString = DefConnectionString;
				PluginOpts.DefaultAction = new BaseAction();
				PluginOpts.DefaultAction.AnswerType = Constants.WordText;
				PluginOpts.DefaultAction.AnswerValue = DefDefualtActionAnswerText;
				PluginOpts.PluginCommands = new List<PluginCommand>();
				// Создаём новую команду по умолчанию
				PluginCommand newCommand = new PluginCommand();
				newCommand.BaseCommand = DefCommand1;
				// Action is used without being created here, so PluginCommand is expected to
				// construct it.
				newCommand.Action.AnswerType = Constants.WordStoredProcedure;
				newCommand.Action.AnswerValue = DefAnswerValue1;
				PluginOpts.PluginCommands.Add(newCommand);
				PluginOpts.ErrorAction = new BaseAction();
				PluginOpts.ErrorAction.AnswerType = Constants.WordText;
				PluginOpts.ErrorAction.AnswerValue = DefErrorActionAnswerText;
				PluginOpts.SaveToXmlFile(Path.Combine(PluginPathPrivate, PluginConfigFileName));
			}
			catch (Exception excp)
			{
				ErrorMessagePrivate = string.Format(DefExceptionFormat, Name, DefProcCreateDefualtPluginOption, excp.Message);
				IsErrorOccuredPrivate = true;
			}
		}
		// #End Region


        internal class DebugLogHelper 
        {
            private Logging logHandler;
            public Boolean enabledLog { get; set; }
            private string _moduleName;
            public DebugLogHelper(string moduleName, Boolean enabledLog) {
                _moduleName = moduleName; this.enabledLog = enabledLog;
            }

            public string GetLogFileName()
            {
                return System.IO.Path.Combine(
                    System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                    String.Format("debug.{0}.log", _moduleName));
            }

            private void CreateLogFileHandler()
            {
                try
                {
                    logHandler = new Logging(LoggingMode.File, GetLogFileName(), string.Empty);                
                } 
                catch {
                   logHandler = null;
                }
            }

            public void WriteToLog(string debugInfo)
            {
                // Creation is retried on every write until it succeeds. A failure stays silent, so
                // the debug log never breaks processing.
                if (logHandler == null)
                {
                    CreateLogFileHandler();
                }
                // The file handler is created even when logging is disabled. Only the write itself
                // is skipped.
                if (logHandler != null && this.enabledLog)
                {
                    logHandler.LogWrite(debugInfo);
                }
            }
        }

    }

}
