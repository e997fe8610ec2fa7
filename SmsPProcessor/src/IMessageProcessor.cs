using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// The contract each plugin implements. Initialize is expected before ProcessSMS, and failures are
/// reported through ErrorMessage and IsErrorOccured, not only through the returned status.
/// </summary>
public interface IMessageProcessor
{
    #region Методы

    /// <summary>
    /// Инициализация плагина. Загружаются настройки, устанавливается путь к плагину
    /// </summary>
    /// <param name="pluginPath">Путь к папке плагина</param>
    void Initialize(string pluginPath);
    

    /// <summary>
    /// Обработка SMS
    /// </summary>
    /// <param name="message">Структура SMS</param>
    /// <returns>Статус исполнения</returns>
    SmsP_Processor.SmsStatus ProcessSMS(SmsP_Processor.SMSBase message);

    #endregion

    #region Свойства

    /// <summary>
    /// Сборка содержащая плагин
    /// </summary>
    Assembly AssemblyInfo { get; }

    /// <summary>
    /// Опции по умолчанию
    /// </summary>
    SmsP_Processor.PluginOptions DefPluginOptions { get; }

    #endregion

    /// <summary>
    /// Сообщение об ошибки
    /// </summary>
    string ErrorMessage { get; }

    /// <summary>
    /// Характеристика ошибки
    /// </summary>
    bool IsErrorOccured { get; }

    /// <summary>
    /// These are the command words this plugin responds to.
    /// </summary>
    List<string> CommandsList { get; }

}
