using System;
using System.Windows.Forms;
using SmsP_Engine;
using SmsP_Processor;

/// <summary>
/// Общие данные главного ядра программы
/// </summary>
public static class SmsPCoreConstLocal
{
    // Имя конфигурационного файла
    public static string ConfigFile
    {
        get
        {
            // The path is built by plain concatenation, so ApplicationPath must keep its trailing
            // backslash.
            return ApplicationPath + "SmsPerformer.cfg";
        }
    }

    // Путь к параметрам приложения
    public static string ApplicationPath
    {
        get
        {
            // LastIndexOf returns -1 when there is no backslash; pos + 1 is then 0 and the result
            // is an empty string, not an exception.
            int pos = Application.ExecutablePath.LastIndexOf('\\');
            return Application.ExecutablePath.Substring(0, pos + 1);
        }
    }


    /// <summary>
    /// Возвращает путь из полного имени файла
    /// </summary>    
    /// <returns></returns>
    public static string ExctractPath(string path)
    {
        // For "C:\\data\\a.txt" pos is 7 and the result is "C:\\data\\" with the separator kept;
        // with no backslash the result is empty.
        int pos = path.LastIndexOf('\\');
        return path.Substring(0, pos + 1);
    }
}
