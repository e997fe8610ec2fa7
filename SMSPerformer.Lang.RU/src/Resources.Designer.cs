namespace SMSPerformer.Lang.RU {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически создан средством StronglyTypedResourceBuilder
    // класса с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SMSPerformer.Lang.RU.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Информация {0}
        ///{1}
        ///     Оператор ({2})
        ///     Страна ({3})
        /// 
        ///IMEI - номер {4}
        ///     MCC - номер
        ///     MNC - номер.
        /// </summary>
        public static string AboutForm {
            get {
                return ResourceManager.GetString("AboutForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную О программе.
        /// </summary>
        public static string aboutToolStripMenuItem {
            get {
                return ResourceManager.GetString("aboutToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Регистрация.
        /// </summary>
        public static string ActivationFormName {
            get {
                return ResourceManager.GetString("ActivationFormName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Добавить.
        /// </summary>
        public static string addButton {
            get {
                return ResourceManager.GetString("addButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Добавить {0}.
        /// </summary>
        public static string addCaption {
            get {
                return ResourceManager.GetString("addCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную контакта.
        /// </summary>
        public static string addContact {
            get {
                return ResourceManager.GetString("addContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную группы.
        /// </summary>
        public static string addGroup {
            get {
                return ResourceManager.GetString("addGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Добавить.
        /// </summary>
        public static string addPlugin {
            get {
                return ResourceManager.GetString("addPlugin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Список Контактов.
        /// </summary>
        public static string addressBook {
            get {
                return ResourceManager.GetString("addressBook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Альтернативное имя:.
        /// </summary>
        public static string addressLabel {
            get {
                return ResourceManager.GetString("addressLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную 90 - AT^SALS={0} {1}.
        /// </summary>
        public static string AlarmCmdInfo {
            get {
                return ResourceManager.GetString("AlarmCmdInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Альтернативное имя:.
        /// </summary>
        public static string alphaNameLabel {
            get {
                return ResourceManager.GetString("alphaNameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сообщите об ошибке.
        /// </summary>
        public static string AnyError {
            get {
                return ResourceManager.GetString("AnyError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Применить.
        /// </summary>
        public static string applyButton {
            get {
                return ResourceManager.GetString("applyButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную SMS Performer.
        /// </summary>
        public static string AppNameLabel {
            get {
                return ResourceManager.GetString("AppNameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Вы уверены, что хотите удалить?.
        /// </summary>
        public static string AreYouSure {
            get {
                return ResourceManager.GetString("AreYouSure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Вы уверены, что хотите удалить текущий контакт?.
        /// </summary>
        public static string AreYouSureContact {
            get {
                return ResourceManager.GetString("AreYouSureContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Вы уверены, что хотите удалить текущую группу?.
        /// </summary>
        public static string AreYouSureGroup {
            get {
                return ResourceManager.GetString("AreYouSureGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную _Авто поключение.
        /// </summary>
        public static string AutoConnectMenuItem {
            get {
                return ResourceManager.GetString("AutoConnectMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Баланс:.
        /// </summary>
        public static string balanceLabel {
            get {
                return ResourceManager.GetString("balanceLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Начало работы SMS Performer&lt;v.{0}&gt;&lt;{1}&gt;.
        /// </summary>
        public static string BeginLog {
            get {
                return ResourceManager.GetString("BeginLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную В черном списке:.
        /// </summary>
        public static string blackListedLabel {
            get {
                return ResourceManager.GetString("blackListedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную были остановлены пользователем.
        /// </summary>
        public static string ByUser {
            get {
                return ResourceManager.GetString("ByUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Перезагрузить.
        /// </summary>
        public static string CanRestart {
            get {
                return ResourceManager.GetString("CanRestart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Можно остановить занятый процесс.
        /// </summary>
        public static string CanStopProcess {
            get {
                return ResourceManager.GetString("CanStopProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Режим отладки.
        /// </summary>
        public static string ChB_DebugMode {
            get {
                return ResourceManager.GetString("ChB_DebugMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сканировать папки каждые.
        /// </summary>
        public static string ChB_ScanFolder {
            get {
                return ResourceManager.GetString("ChB_ScanFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сбор статистики.
        /// </summary>
        public static string ChB_Statistics {
            get {
                return ResourceManager.GetString("ChB_Statistics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Использовать прокси.
        /// </summary>
        public static string ChB_UseProxy {
            get {
                return ResourceManager.GetString("ChB_UseProxy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Запросить баланс.
        /// </summary>
        public static string CheckBalanceToolStripMenuItem {
            get {
                return ResourceManager.GetString("CheckBalanceToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Файл содержит список номеров.
        /// </summary>
        public static string chooseFileWithPhoneListRadioButton {
            get {
                return ResourceManager.GetString("chooseFileWithPhoneListRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выбрать.
        /// </summary>
        public static string chooseLogFilePathButton {
            get {
                return ResourceManager.GetString("chooseLogFilePathButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Документ содержит текст.
        /// </summary>
        public static string chooseMemoryLabel {
            get {
                return ResourceManager.GetString("chooseMemoryLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выбрать.
        /// </summary>
        public static string chooseMessagesFilePathButton {
            get {
                return ResourceManager.GetString("chooseMessagesFilePathButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выбрать.
        /// </summary>
        public static string choosePathButton {
            get {
                return ResourceManager.GetString("choosePathButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Очистить журнал.
        /// </summary>
        public static string ClearJournalToolStripMenuItem {
            get {
                return ResourceManager.GetString("ClearJournalToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Закрыть.
        /// </summary>
        public static string closeFormButton {
            get {
                return ResourceManager.GetString("closeFormButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Событие.
        /// </summary>
        public static string CN_Event {
            get {
                return ResourceManager.GetString("CN_Event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сообщение.
        /// </summary>
        public static string CN_Message {
            get {
                return ResourceManager.GetString("CN_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Телефонный номер.
        /// </summary>
        public static string CN_PhoneName {
            get {
                return ResourceManager.GetString("CN_PhoneName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Коммуникационный порт.
        /// </summary>
        public static string comGroupBox {
            get {
                return ResourceManager.GetString("comGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Общее.
        /// </summary>
        public static string commonTabPage {
            get {
                return ResourceManager.GetString("commonTabPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Номер порта:.
        /// </summary>
        public static string comNoLabel {
            get {
                return ResourceManager.GetString("comNoLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Компания:.
        /// </summary>
        public static string companyLabel {
            get {
                return ResourceManager.GetString("companyLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку с адресом сайта.
        /// </summary>
        public static string companyLinkLabel {
            get {
                return ResourceManager.GetString("companyLinkLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Загрузить последнюю версию.
        /// </summary>
        public static string companyLinkLabelDownload {
            get {
                return ResourceManager.GetString("companyLinkLabelDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Файл конфигурации {0}.
        /// </summary>
        public static string configFile {
            get {
                return ResourceManager.GetString("configFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка можно раскомментировать strConfFile или создать.
        /// </summary>
        public static string ConfigNotFound {
            get {
                return ResourceManager.GetString("ConfigNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Подтверждение.
        /// </summary>
        public static string Confim {
            get {
                return ResourceManager.GetString("Confim", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Вы уверены, что хотите уничтожить все записи в журнале?.
        /// </summary>
        public static string ConfimationClearLog {
            get {
                return ResourceManager.GetString("ConfimationClearLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Вы уверены, что хотите выполнить действие?.
        /// </summary>
        public static string ConfimationStr {
            get {
                return ResourceManager.GetString("ConfimationStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную _Соединить.
        /// </summary>
        public static string ConnectMenuItem {
            get {
                return ResourceManager.GetString("ConnectMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Подключится при запуске.
        /// </summary>
        public static string ConnectOnStartCheckBox {
            get {
                return ResourceManager.GetString("ConnectOnStartCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Контактная информация.
        /// </summary>
        public static string contactGroupBox {
            get {
                return ResourceManager.GetString("contactGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отчество:.
        /// </summary>
        public static string contactMiddleName {
            get {
                return ResourceManager.GetString("contactMiddleName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Имя:.
        /// </summary>
        public static string contactName {
            get {
                return ResourceManager.GetString("contactName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Номер телефона:.
        /// </summary>
        public static string contactPhone {
            get {
                return ResourceManager.GetString("contactPhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Контакты.
        /// </summary>
        public static string contactsGroupBox {
            get {
                return ResourceManager.GetString("contactsGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Фамилия:.
        /// </summary>
        public static string contactSurName {
            get {
                return ResourceManager.GetString("contactSurName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку с текстом об авторских правах.
        /// </summary>
        public static string copyrightLabel {
            get {
                return ResourceManager.GetString("copyrightLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Создать файл сообщений.
        /// </summary>
        public static string createMessageFile {
            get {
                return ResourceManager.GetString("createMessageFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отладка.
        /// </summary>
        public static string DebugWord {
            get {
                return ResourceManager.GetString("DebugWord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Автоответ.
        /// </summary>
        public static string DefaultAnswer {
            get {
                return ResourceManager.GetString("DefaultAnswer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Удалить.
        /// </summary>
        public static string deleteButton {
            get {
                return ResourceManager.GetString("deleteButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную контакт.
        /// </summary>
        public static string deleteContact {
            get {
                return ResourceManager.GetString("deleteContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Успешно удален из Модема.
        /// </summary>
        public static string DeletedFromModem {
            get {
                return ResourceManager.GetString("DeletedFromModem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную группу.
        /// </summary>
        public static string deleteGroup {
            get {
                return ResourceManager.GetString("deleteGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Удалить.
        /// </summary>
        public static string deletePlugin {
            get {
                return ResourceManager.GetString("deletePlugin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка доставки.
        /// </summary>
        public static string DeliveredErrorWord {
            get {
                return ResourceManager.GetString("DeliveredErrorWord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Получено.
        /// </summary>
        public static string DeliveredWord {
            get {
                return ResourceManager.GetString("DeliveredWord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Демо-версия.
        /// </summary>
        public static string Demo {
            get {
                return ResourceManager.GetString("Demo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Вы используете демо-версию. Ограничения: макимум 2 контакта; статистика, журнал и автоответ недоступны; емкость SIM-карты сокращена до 5 сообщений. Для снятия ограничений и поддержки проекта зарегистрируйтесь на сайте.
        /// </summary>
        public static string DemoMessage {
            get {
                return ResourceManager.GetString("DemoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Вы используете демо-версию. Некоторые функции программы недоступны. Вы сможете отправить и получить максимум 10 сообщений. Для снятия ограничений зарегистрируйтесь на сайте.
        /// </summary>
        public static string DemoMessage10 {
            get {
                return ResourceManager.GetString("DemoMessage10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Режим демо-версии: отправка, прием и обработка сообщений в данном сеансе ограничены.
        /// </summary>
        public static string DemoWord {
            get {
                return ResourceManager.GetString("DemoWord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную О себе:.
        /// </summary>
        public static string DescriptionLabel {
            get {
                return ResourceManager.GetString("DescriptionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную _Разрыв.
        /// </summary>
        public static string DisconnectMenuItem {
            get {
                return ResourceManager.GetString("DisconnectMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Редактировать.
        /// </summary>
        public static string editButton {
            get {
                return ResourceManager.GetString("editButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Изменить {0}.
        /// </summary>
        public static string editCaption {
            get {
                return ResourceManager.GetString("editCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Пустое поле.
        /// </summary>
        public static string emptyField {
            get {
                return ResourceManager.GetString("emptyField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Пустой параметр.
        /// </summary>
        public static string EmptyParam {
            get {
                return ResourceManager.GetString("EmptyParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Эмуляция модема.
        /// </summary>
        public static string Emulation {
            get {
                return ResourceManager.GetString("Emulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Авто.
        /// </summary>
        public static string encodingAutoDetect {
            get {
                return ResourceManager.GetString("encodingAutoDetect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную GSM 03.38.
        /// </summary>
        public static string encodingGSM {
            get {
                return ResourceManager.GetString("encodingGSM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Кодировка входящих:.
        /// </summary>
        public static string encodingLabel {
            get {
                return ResourceManager.GetString("encodingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную UTF-16.
        /// </summary>
        public static string encodingUTF16 {
            get {
                return ResourceManager.GetString("encodingUTF16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную UTF-8.
        /// </summary>
        public static string encodingUTF8 {
            get {
                return ResourceManager.GetString("encodingUTF8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Конец работы SMS Performer&lt;v.{0}&gt;&lt;{1}&gt;&lt;{2}&gt;.
        /// </summary>
        public static string EndLog {
            get {
                return ResourceManager.GetString("EndLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Завершен процесс отправки запроса.
        /// </summary>
        public static string EndProcessSms {
            get {
                return ResourceManager.GetString("EndProcessSms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Окончание сканирования SMS.
        /// </summary>
        public static string EndSmsBlock {
            get {
                return ResourceManager.GetString("EndSmsBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Код устройства.
        /// </summary>
        public static string EquipmentCode {
            get {
                return ResourceManager.GetString("EquipmentCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ключ устройства.
        /// </summary>
        public static string EquipmentKey {
            get {
                return ResourceManager.GetString("EquipmentKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ключ сохранен.
        /// </summary>
        public static string EquipmentKeySaved {
            get {
                return ResourceManager.GetString("EquipmentKeySaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: не возможно найти blackList.
        /// </summary>
        public static string ErrorBlackListNotFound {
            get {
                return ResourceManager.GetString("ErrorBlackListNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: не возможно создать директорию для журнала.
        /// </summary>
        public static string ErrorCantCreateLogFile {
            get {
                return ResourceManager.GetString("ErrorCantCreateLogFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка.
        /// </summary>
        public static string ErrorCaption {
            get {
                return ResourceManager.GetString("ErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: файл конфигурации {0} не найден.
        /// </summary>
        public static string errorConfigFile {
            get {
                return ResourceManager.GetString("errorConfigFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: пустой путь для сохранения файла с настройками.
        /// </summary>
        public static string ErrorConfigFileNameEmpty {
            get {
                return ResourceManager.GetString("ErrorConfigFileNameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: Ошибка во время кодировки сообщения.
        /// </summary>
        public static string ErrorDuringEncoding {
            get {
                return ResourceManager.GetString("ErrorDuringEncoding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: исходящие SMS не могут быть найдены.
        /// </summary>
        public static string ErrorEmptySmsStorage {
            get {
                return ResourceManager.GetString("ErrorEmptySmsStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: пустой параметр кодировки.
        /// </summary>
        public static string ErrorEncodingParam {
            get {
                return ResourceManager.GetString("ErrorEncodingParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: сообщения не могут быть считаны.
        /// </summary>
        public static string ErrorFailedReadMessages {
            get {
                return ResourceManager.GetString("ErrorFailedReadMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: сообщения не могут быть выбраны.
        /// </summary>
        public static string ErrorFailedSelectMessageStorage {
            get {
                return ResourceManager.GetString("ErrorFailedSelectMessageStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: набор символов не может быть установлен.
        /// </summary>
        public static string ErrorFailedSetCharacterSet {
            get {
                return ResourceManager.GetString("ErrorFailedSetCharacterSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: формат сообщения не может быть установлен.
        /// </summary>
        public static string ErrorFailedSetMessageFormat {
            get {
                return ResourceManager.GetString("ErrorFailedSetMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: режим PDU не может быть установлен.
        /// </summary>
        public static string ErrorFailedSetPduMode {
            get {
                return ResourceManager.GetString("ErrorFailedSetPduMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: сообщение не может быть удалено.
        /// </summary>
        public static string ErrorFailedToDeleteMessage {
            get {
                return ResourceManager.GetString("ErrorFailedToDeleteMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка при удалении {0}.
        /// </summary>
        public static string ErrorFileDeleting {
            get {
                return ResourceManager.GetString("ErrorFileDeleting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: файл с символами кодировки {0} не найден.
        /// </summary>
        public static string errorFileNotFound {
            get {
                return ResourceManager.GetString("errorFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка {0} {1}.
        /// </summary>
        public static string ErrorFileProcessing {
            get {
                return ResourceManager.GetString("ErrorFileProcessing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Пустой параметр папки, поробуйте удалить файл конфигурации и перезапустить программу.
        /// </summary>
        public static string ErrorFolderParamEmpty {
            get {
                return ResourceManager.GetString("ErrorFolderParamEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Формат файла настроек неверен:.
        /// </summary>
        public static string ErrorFormatConfigFileIncorrect {
            get {
                return ResourceManager.GetString("ErrorFormatConfigFileIncorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Шлюз Альтернативное имя должен быть определен.
        /// </summary>
        public static string ErrorGateWayAlphaNameNotFound {
            get {
                return ResourceManager.GetString("ErrorGateWayAlphaNameNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Шлюз пароль должен быть определен.
        /// </summary>
        public static string ErrorGateWayPasswordNotFound {
            get {
                return ResourceManager.GetString("ErrorGateWayPasswordNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Шлюз URL должен быть определен.
        /// </summary>
        public static string ErrorGateWayUrlNotFound {
            get {
                return ResourceManager.GetString("ErrorGateWayUrlNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Шлюз имя пользователя должно быть определено.
        /// </summary>
        public static string ErrorGateWayUserNameNotFound {
            get {
                return ResourceManager.GetString("ErrorGateWayUserNameNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Настройки не определены, попытка применить модем 0.
        /// </summary>
        public static string ErrorGetWayOptionsNotFound {
            get {
                return ResourceManager.GetString("ErrorGetWayOptionsNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: Неверный порядковый номер SMS.
        /// </summary>
        public static string ErrorIncorrectSMSId {
            get {
                return ResourceManager.GetString("ErrorIncorrectSMSId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: Неверный режим работы gateway.
        /// </summary>
        public static string ErrorIncorrectWorkMode {
            get {
                return ResourceManager.GetString("ErrorIncorrectWorkMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка.
        /// </summary>
        public static string errorLabel {
            get {
                return ResourceManager.GetString("errorLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: пустой журнал пути.
        /// </summary>
        public static string ErrorLogPathEmpty {
            get {
                return ResourceManager.GetString("ErrorLogPathEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: журнал не может быть сохранен.
        /// </summary>
        public static string ErrorLogSavedFailed {
            get {
                return ResourceManager.GetString("ErrorLogSavedFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: графа журнала не может быть найдена..
        /// </summary>
        public static string ErrorLogToFileNotFound {
            get {
                return ResourceManager.GetString("ErrorLogToFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: пустое тело сообщения.
        /// </summary>
        public static string ErrorMessageEmpty {
            get {
                return ResourceManager.GetString("ErrorMessageEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: пустой журнал сообщений.
        /// </summary>
        public static string ErrorMessageLogIsEmpty {
            get {
                return ResourceManager.GetString("ErrorMessageLogIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: нет такого сообщения.
        /// </summary>
        public static string ErrorMessageNotFound {
            get {
                return ResourceManager.GetString("ErrorMessageNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: нет данных, получаемых из телефона.
        /// </summary>
        public static string ErrorNoDataReceivedFromPhone {
            get {
                return ResourceManager.GetString("ErrorNoDataReceivedFromPhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: нет сообщений не поступало.
        /// </summary>
        public static string ErrorNoMessageWasReceived {
            get {
                return ResourceManager.GetString("ErrorNoMessageWasReceived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: исходящие не могут быть найдены.
        /// </summary>
        public static string ErrorOutBoxFolderNotFound {
            get {
                return ResourceManager.GetString("ErrorOutBoxFolderNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: неверный параметр поиска.
        /// </summary>
        public static string ErrorOutBoxNotFound {
            get {
                return ResourceManager.GetString("ErrorOutBoxNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: неверный параметр.
        /// </summary>
        public static string ErrorParam {
            get {
                return ResourceManager.GetString("ErrorParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: пустая передача параметра.
        /// </summary>
        public static string ErrorParamMid {
            get {
                return ResourceManager.GetString("ErrorParamMid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: поле телефонный номер должно быть заполнено.
        /// </summary>
        public static string ErrorPhoneEmpty {
            get {
                return ResourceManager.GetString("ErrorPhoneEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: не могу обработать папку, имя файла со списком телефонов должно быть определено.
        /// </summary>
        public static string ErrorPhoneListFileNameEmpty {
            get {
                return ResourceManager.GetString("ErrorPhoneListFileNameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: телефонный номер получателя SMS не найден.
        /// </summary>
        public static string ErrorPhoneNotFound {
            get {
                return ResourceManager.GetString("ErrorPhoneNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: в плагине во время генерации сообщения произошла ошибка.
        /// </summary>
        public static string ErrorPluginGenerateSms {
            get {
                return ResourceManager.GetString("ErrorPluginGenerateSms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: журнал процесов пуст.
        /// </summary>
        public static string ErrorProcessLogIsEmpty {
            get {
                return ResourceManager.GetString("ErrorProcessLogIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: необходимо задать номер группы получателей SMS.
        /// </summary>
        public static string ErrorReceiveSMSNotFound {
            get {
                return ResourceManager.GetString("ErrorReceiveSMSNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка при получении статистики.
        /// </summary>
        public static string ErrorReceivingStatistic {
            get {
                return ResourceManager.GetString("ErrorReceivingStatistic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: ответ, полученный из gateway является неполным.
        /// </summary>
        public static string ErrorResponseReceivedIsIncomplete {
            get {
                return ResourceManager.GetString("ErrorResponseReceivedIsIncomplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: интервал сканирования равен 0.
        /// </summary>
        public static string ErrorScanIntervalEmpty {
            get {
                return ResourceManager.GetString("ErrorScanIntervalEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: интервал сканирования памяти равен 0.
        /// </summary>
        public static string ErrorScanIntervalMemoryEmpty {
            get {
                return ResourceManager.GetString("ErrorScanIntervalMemoryEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: отправка через gateway.
        /// </summary>
        public static string ErrorSendByGateWay {
            get {
                return ResourceManager.GetString("ErrorSendByGateWay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: неверные данные для отправки.
        /// </summary>
        public static string ErrorSendModeErrorValue {
            get {
                return ResourceManager.GetString("ErrorSendModeErrorValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: ошибка при выборе SMS ждущих отправки.
        /// </summary>
        public static string ErrorSendSmsNotFound {
            get {
                return ResourceManager.GetString("ErrorSendSmsNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: во время отправки SMS произошла ошибка.
        /// </summary>
        public static string ErrorSmsSendingError {
            get {
                return ResourceManager.GetString("ErrorSmsSendingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: статус сообщения.
        /// </summary>
        public static string ErrorSmsStatusMessage {
            get {
                return ResourceManager.GetString("ErrorSmsStatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: не возможно записать обработанное сообщение.
        /// </summary>
        public static string ErrorStartWriteSmsError {
            get {
                return ResourceManager.GetString("ErrorStartWriteSmsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: неверные параметры статистики.
        /// </summary>
        public static string ErrorStatisticsParams {
            get {
                return ResourceManager.GetString("ErrorStatisticsParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: пустая USSD команда.
        /// </summary>
        public static string ErrorUSSDCommand {
            get {
                return ResourceManager.GetString("ErrorUSSDCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: USSD команда содержит запрещенные символы.
        /// </summary>
        public static string ErrorUSSDCommandSimbols {
            get {
                return ResourceManager.GetString("ErrorUSSDCommandSimbols", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: необходимо задать USSD запрос.
        /// </summary>
        public static string ErrorUSSDRequest {
            get {
                return ResourceManager.GetString("ErrorUSSDRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: неверный режим отправки.
        /// </summary>
        public static string ErrorWrongSendMode {
            get {
                return ResourceManager.GetString("ErrorWrongSendMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную GateWay ошибка.
        /// </summary>
        public static string EventGateWayError {
            get {
                return ResourceManager.GetString("EventGateWayError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сгенерировано SMS.
        /// </summary>
        public static string EventGeneratedSms {
            get {
                return ResourceManager.GetString("EventGeneratedSms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Получено SMS.
        /// </summary>
        public static string EventRecievedSms {
            get {
                return ResourceManager.GetString("EventRecievedSms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправлено SMS.
        /// </summary>
        public static string EventSentSms {
            get {
                return ResourceManager.GetString("EventSentSms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную События.
        /// </summary>
        public static string eventsGroupBox {
            get {
                return ResourceManager.GetString("eventsGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Журнал.
        /// </summary>
        public static string eventsTabPage {
            get {
                return ResourceManager.GetString("eventsTabPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выход.
        /// </summary>
        public static string ExitProgram {
            get {
                return ResourceManager.GetString("ExitProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выход.
        /// </summary>
        public static string ExitToolStripMenuItem {
            get {
                return ResourceManager.GetString("ExitToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Добавление уведомления....
        /// </summary>
        public static string F_NotificationAdd {
            get {
                return ResourceManager.GetString("F_NotificationAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Свойства уведомления....
        /// </summary>
        public static string F_NotificationProperties {
            get {
                return ResourceManager.GetString("F_NotificationProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Файл обнаружен {0} размером {1}.
        /// </summary>
        public static string fileDetected {
            get {
                return ResourceManager.GetString("fileDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Файл {0} успешно обработан.
        /// </summary>
        public static string fileProcessed {
            get {
                return ResourceManager.GetString("fileProcessed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Файл обработан с ошибкой {0}:{1}:{2}, номер {3}.
        /// </summary>
        public static string fileProcessedWithError {
            get {
                return ResourceManager.GetString("fileProcessedWithError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Заполните номер телефона в формате +7(XXX)XXX-XX-XX или 8(XXX)XXX-XX-XX.
        /// </summary>
        public static string fillFieldPhone {
            get {
                return ResourceManager.GetString("fillFieldPhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Неизвестный ключ {0}.
        /// </summary>
        public static string foundUnknownKey {
            get {
                return ResourceManager.GetString("foundUnknownKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Полный путь:.
        /// </summary>
        public static string fullPathLabel {
            get {
                return ResourceManager.GetString("fullPathLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Модем.
        /// </summary>
        public static string gatewayModemRadioButton {
            get {
                return ResourceManager.GetString("gatewayModemRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную GateWay.
        /// </summary>
        public static string gatewayTabPage {
            get {
                return ResourceManager.GetString("gatewayTabPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ключ регистрации.
        /// </summary>
        public static string GB_ActivationKey {
            get {
                return ResourceManager.GetString("GB_ActivationKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Настройки ведения журнала.
        /// </summary>
        public static string GB_DailyLog {
            get {
                return ResourceManager.GetString("GB_DailyLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Настройки сканирования папки.
        /// </summary>
        public static string GB_OptionsScanFolder {
            get {
                return ResourceManager.GetString("GB_OptionsScanFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Остальные параметры.
        /// </summary>
        public static string GB_Other {
            get {
                return ResourceManager.GetString("GB_Other", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Свойства прокси.
        /// </summary>
        public static string GB_ProxyOptions {
            get {
                return ResourceManager.GetString("GB_ProxyOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сгенерировать.
        /// </summary>
        public static string GenerateButtonText {
            get {
                return ResourceManager.GetString("GenerateButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сгенерировано Сообщение для {0}.
        /// </summary>
        public static string GeneratedAnswerMessage {
            get {
                return ResourceManager.GetString("GeneratedAnswerMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сгенерировано Сообщение {0}.
        /// </summary>
        public static string GeneratedMessage {
            get {
                return ResourceManager.GetString("GeneratedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сгенерировано Сообщение для {0}.
        /// </summary>
        public static string GeneratedTo {
            get {
                return ResourceManager.GetString("GeneratedTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сгенерировано USSD Запрос {0}.
        /// </summary>
        public static string GeneratedUSSDRequest {
            get {
                return ResourceManager.GetString("GeneratedUSSDRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сгенерировано Сообщение {0}.
        /// </summary>
        public static string GeneretedMessageUser {
            get {
                return ResourceManager.GetString("GeneretedMessageUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Свойства группы.
        /// </summary>
        public static string groupGroupBox {
            get {
                return ResourceManager.GetString("groupGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Имя группы:.
        /// </summary>
        public static string groupNameLabel {
            get {
                return ResourceManager.GetString("groupNameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Группы.
        /// </summary>
        public static string groupsGroupBox {
            get {
                return ResourceManager.GetString("groupsGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Производитель - {0}
        ///     Модель - {1}
        ///     Версия - {2}
        ///     cgmr {3}
        ///
        /// </summary>
        public static string GSMInfoString {
            get {
                return ResourceManager.GetString("GSMInfoString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Подключить Определить, Номер Порта, Название Переменной, Передаваемые параметры.
        /// </summary>
        public static string helpLine1 {
            get {
                return ResourceManager.GetString("helpLine1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную GOTO - передача управления по метке.
        /// </summary>
        public static string helpLine10 {
            get {
                return ResourceManager.GetString("helpLine10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную IFEXISTSNEXT - проверить существование переменной и выполнить команду следующей по порядку.
        /// </summary>
        public static string helpLine11 {
            get {
                return ResourceManager.GetString("helpLine11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную IFSMSREADY - проверить, переменную, которая указывает на то, что сообщение готово,  и выполнить команду, следующей по порядку.
        /// </summary>
        public static string helpLine12 {
            get {
                return ResourceManager.GetString("helpLine12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную IFSMSNOTREADY - проверить переменную, которая указывает, что сообщение не готово и принять его.
        /// </summary>
        public static string helpLine13 {
            get {
                return ResourceManager.GetString("helpLine13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную COMMAND - выполет заданную в параметре команду.
        /// </summary>
        public static string helpLine14 {
            get {
                return ResourceManager.GetString("helpLine14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Пример.
        /// </summary>
        public static string helpLine140 {
            get {
                return ResourceManager.GetString("helpLine140", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Здесь длина сообщения вычисляется и записывается в переменную X.
        /// </summary>
        public static string helpLine14a {
            get {
                return ResourceManager.GetString("helpLine14a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Команды диагностики (Alt + 1).
        /// </summary>
        public static string helpLine14b {
            get {
                return ResourceManager.GetString("helpLine14b", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Будут выполняться команды для проверки.
        /// </summary>
        public static string helpLine14c {
            get {
                return ResourceManager.GetString("helpLine14c", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Команды SmsPerformer (Alt + 2).
        /// </summary>
        public static string helpLine14d {
            get {
                return ResourceManager.GetString("helpLine14d", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную COPY - принять файлы.
        /// </summary>
        public static string helpLine14d1 {
            get {
                return ResourceManager.GetString("helpLine14d1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную COPYINSERT - записать, аналогичную загруженный файл в папку входящих.
        /// </summary>
        public static string helpLine14d2 {
            get {
                return ResourceManager.GetString("helpLine14d2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную  SENDSMS - отправить SMS в формате PDU  в порт и записать обработанное в файл Out.
        /// </summary>
        public static string helpLine14e {
            get {
                return ResourceManager.GetString("helpLine14e", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную SENDSMSSAVERESPONCE - отправить SMS PDU и записать ответ в переменную.
        /// </summary>
        public static string helpLine14f {
            get {
                return ResourceManager.GetString("helpLine14f", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную SENDCMD - послать команду в порт с ответом в файл.
        /// </summary>
        public static string helpLine14g {
            get {
                return ResourceManager.GetString("helpLine14g", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную SENDCMDSAVERESPONCE -  передать команду в порт с запиьсю ответа в переменную.
        /// </summary>
        public static string helpLine14h {
            get {
                return ResourceManager.GetString("helpLine14h", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную SETCOM - установить параметры COM порта.
        /// </summary>
        public static string helpLine14i {
            get {
                return ResourceManager.GetString("helpLine14i", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную OPENCOM - открыть порт.
        /// </summary>
        public static string helpLine14j {
            get {
                return ResourceManager.GetString("helpLine14j", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную CLOSECOM - закрыть порт.
        /// </summary>
        public static string helpLine14k {
            get {
                return ResourceManager.GetString("helpLine14k", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную READ - читать SMS по индексу.
        /// </summary>
        public static string helpLine14l {
            get {
                return ResourceManager.GetString("helpLine14l", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную READALL - читать все SMS из памяти.
        /// </summary>
        public static string helpLine14m {
            get {
                return ResourceManager.GetString("helpLine14m", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную SETLOG - включить запись логов.
        /// </summary>
        public static string helpLine14n {
            get {
                return ResourceManager.GetString("helpLine14n", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную SEND - отправить sms(заданную переменную COMMANDLINE) через указанный в параметрах gateway.
        /// </summary>
        public static string helpLine15 {
            get {
                return ResourceManager.GetString("helpLine15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную SET - установить значение параметра.
        /// </summary>
        public static string helpLine16 {
            get {
                return ResourceManager.GetString("helpLine16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную DEL - удалить переменную.
        /// </summary>
        public static string helpLine17 {
            get {
                return ResourceManager.GetString("helpLine17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную PAUSE - задержка процесса на n миллисекунд.
        /// </summary>
        public static string helpLine18 {
            get {
                return ResourceManager.GetString("helpLine18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Команда должна выполняться из файла .plugin.
        /// </summary>
        public static string helpLine19 {
            get {
                return ResourceManager.GetString("helpLine19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную WAITSMS. Данная команда запускает работу модема в течение заданного времени (300 сек). По истечению этого промежутка модем не работает до следующего обращения..
        /// </summary>
        public static string helpLine1a {
            get {
                return ResourceManager.GetString("helpLine1a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную GetSmsBut - загрузить новые SMS, находящиеся в модеме.
        /// </summary>
        public static string helpLine2 {
            get {
                return ResourceManager.GetString("helpLine2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную SENDSMSERROR - отправить SMS в формате PDU в порт в случае ошибочного результата отправки.
        /// </summary>
        public static string helpLine20 {
            get {
                return ResourceManager.GetString("helpLine20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную SENDSMSSUCCESS - SENDSMSSUCCESS - отправить SMS в формате PDU в порт в случае удачного результата отправки..
        /// </summary>
        public static string helpLine21 {
            get {
                return ResourceManager.GetString("helpLine21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную SENDDEW1 - SENDDEW2 - собрать сообщение из записанных файлов;.
        /// </summary>
        public static string helpLine3 {
            get {
                return ResourceManager.GetString("helpLine3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную PARSESMS - читать и обработать SMS по индексу.
        /// </summary>
        public static string helpLine4 {
            get {
                return ResourceManager.GetString("helpLine4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную PARSEALLSMS - читать все SMS из памяти.
        /// </summary>
        public static string helpLine5 {
            get {
                return ResourceManager.GetString("helpLine5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную DELSMS - удалить SMS по индексу.
        /// </summary>
        public static string helpLine6 {
            get {
                return ResourceManager.GetString("helpLine6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную DELALL - удалить все SMS их памяти.
        /// </summary>
        public static string helpLine7 {
            get {
                return ResourceManager.GetString("helpLine7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную EXIT - выход.
        /// </summary>
        public static string helpLine8 {
            get {
                return ResourceManager.GetString("helpLine8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную LABLE - метка.
        /// </summary>
        public static string helpLine9 {
            get {
                return ResourceManager.GetString("helpLine9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Помощь.
        /// </summary>
        public static string helpMenuItem {
            get {
                return ResourceManager.GetString("helpMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную _Справка.
        /// </summary>
        public static string HelpToolStripMenuItem {
            get {
                return ResourceManager.GetString("HelpToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Игнорирование сообщения, с номера {0}, находящегося в черном списке.
        /// </summary>
        public static string IgnoredFindInBlackList {
            get {
                return ResourceManager.GetString("IgnoredFindInBlackList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправка сообщения невозможна. Номер адресата содержит латинские символы.
        /// </summary>
        public static string IgnoredSenderNumberHaveLatinSimbols {
            get {
                return ResourceManager.GetString("IgnoredSenderNumberHaveLatinSimbols", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправка сообщения невозможна. Номер адресата не содержит необходимое количество цифр.
        /// </summary>
        public static string IgnoredSenderNumberNotEnoughNumbers {
            get {
                return ResourceManager.GetString("IgnoredSenderNumberNotEnoughNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Данные о дате.
        /// </summary>
        public static string IncorrectDate {
            get {
                return ResourceManager.GetString("IncorrectDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Проверьте правильность выбора кодировки входящих сообщений. Сообщение содержит непонятные значения.
        /// </summary>
        public static string incorrectEncodingQuestion {
            get {
                return ResourceManager.GetString("incorrectEncodingQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка отправки: файл {0} имеет не подходящий тип.
        /// </summary>
        public static string IncorrectFileType {
            get {
                return ResourceManager.GetString("IncorrectFileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Информация: запуск сканирования папки.
        /// </summary>
        public static string Info_LoadFileStart {
            get {
                return ResourceManager.GetString("Info_LoadFileStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Информация: конец сканирования папки.
        /// </summary>
        public static string Info_LoadFileStop {
            get {
                return ResourceManager.GetString("Info_LoadFileStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Информация.
        /// </summary>
        public static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Просмотреть.
        /// </summary>
        public static string intervalLabel {
            get {
                return ResourceManager.GetString("intervalLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Использовать как плагин по умолчанию.
        /// </summary>
        public static string isDefaultCheckBox {
            get {
                return ResourceManager.GetString("isDefaultCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Плагин по умолчанию.
        /// </summary>
        public static string isDefaultPluginColumn {
            get {
                return ResourceManager.GetString("isDefaultPluginColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную English.
        /// </summary>
        public static string Lan_English {
            get {
                return ResourceManager.GetString("Lan_English", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Русский.
        /// </summary>
        public static string Lan_Russian {
            get {
                return ResourceManager.GetString("Lan_Russian", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Последнее событие:.
        /// </summary>
        public static string lastEventlabel {
            get {
                return ResourceManager.GetString("lastEventlabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Время события:.
        /// </summary>
        public static string lastEventTimeLabel {
            get {
                return ResourceManager.GetString("lastEventTimeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Папка сообщения.
        /// </summary>
        public static string LB_Folder {
            get {
                return ResourceManager.GetString("LB_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Язык интерфейса:.
        /// </summary>
        public static string LB_Language {
            get {
                return ResourceManager.GetString("LB_Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Тип протокола:.
        /// </summary>
        public static string LB_ProtocolType {
            get {
                return ResourceManager.GetString("LB_ProtocolType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Хост:.
        /// </summary>
        public static string LB_ProxyHost {
            get {
                return ResourceManager.GetString("LB_ProxyHost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Порт:.
        /// </summary>
        public static string LB_ProxyPort {
            get {
                return ResourceManager.GetString("LB_ProxyPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Предупреждение.
        /// </summary>
        public static string LicenceWarning {
            get {
                return ResourceManager.GetString("LicenceWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Файл содержит список номеров.
        /// </summary>
        public static string listReceiverRadioButton {
            get {
                return ResourceManager.GetString("listReceiverRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Запись журнала в файл.
        /// </summary>
        public static string logFileLabel {
            get {
                return ResourceManager.GetString("logFileLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Запись сообщения в файл.
        /// </summary>
        public static string logFileMessagesLabel {
            get {
                return ResourceManager.GetString("logFileMessagesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную _Лог.
        /// </summary>
        public static string LoggingToolStripMenuItem {
            get {
                return ResourceManager.GetString("LoggingToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Настройки журнала.
        /// </summary>
        public static string logGroupBox {
            get {
                return ResourceManager.GetString("logGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Журнал сохранен.
        /// </summary>
        public static string LogSavedSuccessful {
            get {
                return ResourceManager.GetString("LogSavedSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Запись журнала.
        /// </summary>
        public static string logWriteCheckBox {
            get {
                return ResourceManager.GetString("logWriteCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Подключен.
        /// </summary>
        public static string MainFormTextConnected {
            get {
                return ResourceManager.GetString("MainFormTextConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Разьединен.
        /// </summary>
        public static string MainFormTextDisconnected {
            get {
                return ResourceManager.GetString("MainFormTextDisconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Введите сообщение.
        /// </summary>
        public static string MessageLabel {
            get {
                return ResourceManager.GetString("MessageLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Начало ведения журнала с уровнем детализации {0}.
        /// </summary>
        public static string MessageLogStart {
            get {
                return ResourceManager.GetString("MessageLogStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Окончание ведения журнала.
        /// </summary>
        public static string MessageLogStop {
            get {
                return ResourceManager.GetString("MessageLogStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сообщения.
        /// </summary>
        public static string messagesGroupBox {
            get {
                return ResourceManager.GetString("messagesGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сообщение.
        /// </summary>
        public static string messagesTabPage {
            get {
                return ResourceManager.GetString("messagesTabPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Статус.
        /// </summary>
        public static string MessageStatus {
            get {
                return ResourceManager.GetString("MessageStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Текст сообщения:.
        /// </summary>
        public static string messageText {
            get {
                return ResourceManager.GetString("messageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную _Сообщение.
        /// </summary>
        public static string MessageToolStripMenuItem {
            get {
                return ResourceManager.GetString("MessageToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную эмуляция модема.
        /// </summary>
        public static string modemCheckBox {
            get {
                return ResourceManager.GetString("modemCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Модем.
        /// </summary>
        public static string modemRadioButton {
            get {
                return ResourceManager.GetString("modemRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Имя:.
        /// </summary>
        public static string nameLabel {
            get {
                return ResourceManager.GetString("nameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную _Обновить SMS Performer.
        /// </summary>
        public static string newVersionMenuItem {
            get {
                return ResourceManager.GetString("newVersionMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Не возможно получить данные с телефона.
        /// </summary>
        public static string NoDataFromGSM {
            get {
                return ResourceManager.GetString("NoDataFromGSM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Нет подключения к телефону.
        /// </summary>
        public static string NoPhoneConnected {
            get {
                return ResourceManager.GetString("NoPhoneConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную К этой программе не подключены плагины. Вы можете написать плагин на любом языке или подключить скрипт выполнения к файлу .plugin, описание которого находится в корневой директории программы в файле Plugins.htm.
        /// </summary>
        public static string NoPluginLoaded {
            get {
                return ResourceManager.GetString("NoPluginLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка: данная команда не поддерживается модемом.
        /// </summary>
        public static string NotSupportedCommand {
            get {
                return ResourceManager.GetString("NotSupportedCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Оба.
        /// </summary>
        public static string numbersReceiversRadioButton {
            get {
                return ResourceManager.GetString("numbersReceiversRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную OK.
        /// </summary>
        public static string OkButton {
            get {
                return ResourceManager.GetString("OkButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Опции.
        /// </summary>
        public static string OptionsForm {
            get {
                return ResourceManager.GetString("OptionsForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Настройки.
        /// </summary>
        public static string optionsToolStripMenuItem {
            get {
                return ResourceManager.GetString("optionsToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Количество частей.
        /// </summary>
        public static string PartsCount {
            get {
                return ResourceManager.GetString("PartsCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Пароль:.
        /// </summary>
        public static string PasswordLabel {
            get {
                return ResourceManager.GetString("PasswordLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Попытка отправки НЕВОЗМОЖНА. Номер содержит заглавные английские буквы.
        /// </summary>
        public static string PhoneHaveLatinSimbols {
            get {
                return ResourceManager.GetString("PhoneHaveLatinSimbols", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Номер телефона.
        /// </summary>
        public static string phoneLabel {
            get {
                return ResourceManager.GetString("phoneLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Номер:.
        /// </summary>
        public static string phoneNumberLabel {
            get {
                return ResourceManager.GetString("phoneNumberLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Попытка отправки НЕВОЗМОЖНА. Номер содержит недостаточное количество цифр.
        /// </summary>
        public static string PhoneNumberNotEnoughNumbers {
            get {
                return ResourceManager.GetString("PhoneNumberNotEnoughNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Подключенные плагины.
        /// </summary>
        public static string pluginGroupBox {
            get {
                return ResourceManager.GetString("pluginGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Подключение плагинов.
        /// </summary>
        public static string pluginGroupBoxOne {
            get {
                return ResourceManager.GetString("pluginGroupBoxOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ключ плагина.
        /// </summary>
        public static string PluginKey {
            get {
                return ResourceManager.GetString("PluginKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Начало загрузки плагинов.
        /// </summary>
        public static string PluginLoadingBegin {
            get {
                return ResourceManager.GetString("PluginLoadingBegin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Загрузка плагинов завершена.
        /// </summary>
        public static string PluginLoadingComplete {
            get {
                return ResourceManager.GetString("PluginLoadingComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Имя плагина.
        /// </summary>
        public static string pluginNameColumn {
            get {
                return ResourceManager.GetString("pluginNameColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Путь плагина.
        /// </summary>
        public static string pluginPathColumn {
            get {
                return ResourceManager.GetString("pluginPathColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отключение от порта.
        /// </summary>
        public static string PortDisconnect {
            get {
                return ResourceManager.GetString("PortDisconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Скорость порта:.
        /// </summary>
        public static string portSpeedLabel {
            get {
                return ResourceManager.GetString("portSpeedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Порт:.
        /// </summary>
        public static string PortToolStripStatusLabel {
            get {
                return ResourceManager.GetString("PortToolStripStatusLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Настройки.
        /// </summary>
        public static string PreferencesToolStripMenuItem {
            get {
                return ResourceManager.GetString("PreferencesToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Обработать.
        /// </summary>
        public static string ProcessButtonText {
            get {
                return ResourceManager.GetString("ProcessButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Доставка выполнена.
        /// </summary>
        public static string ProcessDeliveredWord {
            get {
                return ResourceManager.GetString("ProcessDeliveredWord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Короткий лог процессов даёт меньше информации, но является более быстрым.
        /// </summary>
        public static string ProcessedShortCheckBox {
            get {
                return ResourceManager.GetString("ProcessedShortCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сообщение обработано без создания ответа.
        /// </summary>
        public static string ProcessedWithoutAnswer {
            get {
                return ResourceManager.GetString("ProcessedWithoutAnswer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную progress.
        /// </summary>
        public static string progressMessage {
            get {
                return ResourceManager.GetString("progressMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Свойства.
        /// </summary>
        public static string propertiesButton {
            get {
                return ResourceManager.GetString("propertiesButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Свойства подключенного плагина....
        /// </summary>
        public static string propertiesOfPlugin {
            get {
                return ResourceManager.GetString("propertiesOfPlugin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную контакта.
        /// </summary>
        public static string propertyContact {
            get {
                return ResourceManager.GetString("propertyContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную группы.
        /// </summary>
        public static string propertyGroup {
            get {
                return ResourceManager.GetString("propertyGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Получено:.
        /// </summary>
        public static string receivedLabel {
            get {
                return ResourceManager.GetString("receivedLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Поступившее сообщение проигнорировано.
        /// </summary>
        public static string ReceivedMessageIgnored {
            get {
                return ResourceManager.GetString("ReceivedMessageIgnored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Принятие сообщения....
        /// </summary>
        public static string ReceiveMessage {
            get {
                return ResourceManager.GetString("ReceiveMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Телефонный номер контакта.
        /// </summary>
        public static string ReceiverNumberLabel {
            get {
                return ResourceManager.GetString("ReceiverNumberLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Прием ответа на команду.
        /// </summary>
        public static string ReceivingATAnswer {
            get {
                return ResourceManager.GetString("ReceivingATAnswer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Получено SMS от {0}:{1}.
        /// </summary>
        public static string RecievedFrom {
            get {
                return ResourceManager.GetString("RecievedFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Параметры получения сообщений.
        /// </summary>
        public static string recieveGroupBox {
            get {
                return ResourceManager.GetString("recieveGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Начат процесс переподключения.
        /// </summary>
        public static string ReconnectProcessStarted {
            get {
                return ResourceManager.GetString("ReconnectProcessStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Зарегистрированная версия.
        /// </summary>
        public static string RegisteredVersion {
            get {
                return ResourceManager.GetString("RegisteredVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Очистить конфигурацию плагинов.
        /// </summary>
        public static string reloadConfMenuItem {
            get {
                return ResourceManager.GetString("reloadConfMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Перезагрузить плагины.
        /// </summary>
        public static string ReloadToolStripMenuItem {
            get {
                return ResourceManager.GetString("ReloadToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Результат.
        /// </summary>
        public static string ResultGroupBox {
            get {
                return ResourceManager.GetString("ResultGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную USSD ответ: {0}.
        /// </summary>
        public static string ResultUSSDRequest {
            get {
                return ResourceManager.GetString("ResultUSSDRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сохранить.
        /// </summary>
        public static string saveButton {
            get {
                return ResourceManager.GetString("saveButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Экспорт журнала.
        /// </summary>
        public static string SaveJournalToolStripMenuItem {
            get {
                return ResourceManager.GetString("SaveJournalToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Режим отладки. Обработка номер {0}.
        /// </summary>
        public static string ScanFolderDebug {
            get {
                return ResourceManager.GetString("ScanFolderDebug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Остальные параметры.
        /// </summary>
        public static string selected {
            get {
                return ResourceManager.GetString("selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выбрать:.
        /// </summary>
        public static string selectReceiversLabel {
            get {
                return ResourceManager.GetString("selectReceiversLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправить.
        /// </summary>
        public static string SendButton {
            get {
                return ResourceManager.GetString("SendButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправка АТ-команды.
        /// </summary>
        public static string SendingATCommand {
            get {
                return ResourceManager.GetString("SendingATCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправка АТ-команды c данными.
        /// </summary>
        public static string SendingATCommandwithData {
            get {
                return ResourceManager.GetString("SendingATCommandwithData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Конец отправки сообщения.
        /// </summary>
        public static string SendingMessageEnd {
            get {
                return ResourceManager.GetString("SendingMessageEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выполняется отправка сообщения....
        /// </summary>
        public static string SendingMessageStart {
            get {
                return ResourceManager.GetString("SendingMessageStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправить SMS {0} для {1}.
        /// </summary>
        public static string SendingSmsForm {
            get {
                return ResourceManager.GetString("SendingSmsForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправить SMS.
        /// </summary>
        public static string SendSMSForm {
            get {
                return ResourceManager.GetString("SendSMSForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Параметры отправки сообщений.
        /// </summary>
        public static string sendSmsGroupBox {
            get {
                return ResourceManager.GetString("sendSmsGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправить.
        /// </summary>
        public static string sendThrowLabel {
            get {
                return ResourceManager.GetString("sendThrowLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную _Отправить SMS....
        /// </summary>
        public static string SendToolStripMenuItem {
            get {
                return ResourceManager.GetString("SendToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Запрос USSD.
        /// </summary>
        public static string SendUSSDForm {
            get {
                return ResourceManager.GetString("SendUSSDForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправлено.
        /// </summary>
        public static string sentLabel {
            get {
                return ResourceManager.GetString("sentLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка отправки.
        /// </summary>
        public static string SentMessageFailed {
            get {
                return ResourceManager.GetString("SentMessageFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправленные сообщения.
        /// </summary>
        public static string sentMessages {
            get {
                return ResourceManager.GetString("sentMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Сообщение отправлено.
        /// </summary>
        public static string SentMessageSuccessful {
            get {
                return ResourceManager.GetString("SentMessageSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправлено SMS для {0}:{1}.
        /// </summary>
        public static string SentTo {
            get {
                return ResourceManager.GetString("SentTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправлено.
        /// </summary>
        public static string SentWord {
            get {
                return ResourceManager.GetString("SentWord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную _Сервис.
        /// </summary>
        public static string ServiceMenuItem {
            get {
                return ResourceManager.GetString("ServiceMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную SIM Карта.
        /// </summary>
        public static string simCheckBox {
            get {
                return ResourceManager.GetString("simCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Статистика сохранена.
        /// </summary>
        public static string SmsSavedFailed {
            get {
                return ResourceManager.GetString("SmsSavedFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка при сохранении.
        /// </summary>
        public static string SmsSavedSuccess {
            get {
                return ResourceManager.GetString("SmsSavedSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную _SMS.
        /// </summary>
        public static string SmsToolStripMenuItem {
            get {
                return ResourceManager.GetString("SmsToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную след ошибки.
        /// </summary>
        public static string StackTraceExeption {
            get {
                return ResourceManager.GetString("StackTraceExeption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Запуск.
        /// </summary>
        public static string startApplication {
            get {
                return ResourceManager.GetString("startApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Начат процесс отправки запроса.
        /// </summary>
        public static string StartProcessSms {
            get {
                return ResourceManager.GetString("StartProcessSms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Повторное подключение SMS Performer.
        /// </summary>
        public static string StartProgram {
            get {
                return ResourceManager.GetString("StartProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ожидание.
        /// </summary>
        public static string startScanFolder {
            get {
                return ResourceManager.GetString("startScanFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ожидание.
        /// </summary>
        public static string startScanMemory {
            get {
                return ResourceManager.GetString("startScanMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Начат процесс сканирования SMS.
        /// </summary>
        public static string StartScanProcess {
            get {
                return ResourceManager.GetString("StartScanProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Состояние:.
        /// </summary>
        public static string StateToolStripStatusLabel {
            get {
                return ResourceManager.GetString("StateToolStripStatusLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Статистика сохранена.
        /// </summary>
        public static string StatisticSavedSuccessful {
            get {
                return ResourceManager.GetString("StatisticSavedSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Подключен к телефону.
        /// </summary>
        public static string StatusConnected {
            get {
                return ResourceManager.GetString("StatusConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Не подключен к телефону.
        /// </summary>
        public static string StatusDisconnected {
            get {
                return ResourceManager.GetString("StatusDisconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Состояние:.
        /// </summary>
        public static string StatusToolStripStatusLabel {
            get {
                return ResourceManager.GetString("StatusToolStripStatusLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Состояние.
        /// </summary>
        public static string StatusWord {
            get {
                return ResourceManager.GetString("StatusWord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Завершение работы.
        /// </summary>
        public static string stopApplication {
            get {
                return ResourceManager.GetString("stopApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Остановить.
        /// </summary>
        public static string stopScanFolder {
            get {
                return ResourceManager.GetString("stopScanFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Остановить.
        /// </summary>
        public static string stopScanMemory {
            get {
                return ResourceManager.GetString("stopScanMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную _Помощь.
        /// </summary>
        public static string SystemToolStripMenuItem {
            get {
                return ResourceManager.GetString("SystemToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Перевернуть выделения.
        /// </summary>
        public static string textInvertSelection {
            get {
                return ResourceManager.GetString("textInvertSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Выделить все.
        /// </summary>
        public static string textSelectAll {
            get {
                return ResourceManager.GetString("textSelectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Снять выделения.
        /// </summary>
        public static string textSelectNone {
            get {
                return ResourceManager.GetString("textSelectNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Журнал.
        /// </summary>
        public static string TP_Logs {
            get {
                return ResourceManager.GetString("TP_Logs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Уведомление.
        /// </summary>
        public static string TP_Notification {
            get {
                return ResourceManager.GetString("TP_Notification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Плагины.
        /// </summary>
        public static string TP_Plugins {
            get {
                return ResourceManager.GetString("TP_Plugins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отправка сообщений.
        /// </summary>
        public static string TP_SendMessages {
            get {
                return ResourceManager.GetString("TP_SendMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Транслитерация.
        /// </summary>
        public static string transLitetareCheckBox {
            get {
                return ResourceManager.GetString("transLitetareCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Вы пытаетесь выполнить подключение к телефону.
        /// </summary>
        public static string TryConnect {
            get {
                return ResourceManager.GetString("TryConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ошибка подключения.
        /// </summary>
        public static string TryConnectCompleteFailed {
            get {
                return ResourceManager.GetString("TryConnectCompleteFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Подключение успешно выполнено.
        /// </summary>
        public static string TryConnectCompleteSuccessful {
            get {
                return ResourceManager.GetString("TryConnectCompleteSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Попытка:.
        /// </summary>
        public static string tryCountLabel {
            get {
                return ResourceManager.GetString("tryCountLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Неудачных.
        /// </summary>
        public static string TryFailed {
            get {
                return ResourceManager.GetString("TryFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную из.
        /// </summary>
        public static string TryOf {
            get {
                return ResourceManager.GetString("TryOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Попытка отправки сообщения, ошибка GateWay {0}.
        /// </summary>
        public static string TrySendByModemGateWayError {
            get {
                return ResourceManager.GetString("TrySendByModemGateWayError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Удачных.
        /// </summary>
        public static string TrySuccessfull {
            get {
                return ResourceManager.GetString("TrySuccessfull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Неизвестный.
        /// </summary>
        public static string unknownString {
            get {
                return ResourceManager.GetString("unknownString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Незарегистрированная версия (ограничения функциональных возможностей будут сняты после регистрации).
        /// </summary>
        public static string UnregisteredVersion {
            get {
                return ResourceManager.GetString("UnregisteredVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную время работы:.
        /// </summary>
        public static string upTimeLabel {
            get {
                return ResourceManager.GetString("upTimeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Login:.
        /// </summary>
        public static string userNameLabel {
            get {
                return ResourceManager.GetString("userNameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Запрос:.
        /// </summary>
        public static string UssdRequestLabel {
            get {
                return ResourceManager.GetString("UssdRequestLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Запрос _USSD....
        /// </summary>
        public static string UssdToolStripMenuItem {
            get {
                return ResourceManager.GetString("UssdToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Версия.
        /// </summary>
        public static string versionLabel {
            get {
                return ResourceManager.GetString("versionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Приложение будет перезагружено для применения всех параметров. Пожалуйста, завершите все процессы (рассылка, обработка) перед выполнением этого действия..
        /// </summary>
        public static string warningMessageRestart {
            get {
                return ResourceManager.GetString("warningMessageRestart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Папка файлов журнала.
        /// </summary>
        public static string WarningSetJournalsPath {
            get {
                return ResourceManager.GetString("WarningSetJournalsPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную GateWay.
        /// </summary>
        public static string webRadioButton {
            get {
                return ResourceManager.GetString("webRadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Папка.
        /// </summary>
        public static string WordFolder {
            get {
                return ResourceManager.GetString("WordFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Память.
        /// </summary>
        public static string WordMemory {
            get {
                return ResourceManager.GetString("WordMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную SIM-карта.
        /// </summary>
        public static string WordSimCard {
            get {
                return ResourceManager.GetString("WordSimCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Перенос слов.
        /// </summary>
        public static string wordWrapCheckBox {
            get {
                return ResourceManager.GetString("wordWrapCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Неправильный логин или пароль.
        /// </summary>
        public static string WrongLoginOrPassword {
            get {
                return ResourceManager.GetString("WrongLoginOrPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Шлюз неправильно сформировал альтернативный номер.
        /// </summary>
        public static string WrongSenderName {
            get {
                return ResourceManager.GetString("WrongSenderName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Символов:.
        /// </summary>
        public static string wroteSimbolsLabel {
            get {
                return ResourceManager.GetString("wroteSimbolsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Отмена.
        /// </summary>
        public static string сancelButton {
            get {
                return ResourceManager.GetString("сancelButton", resourceCulture);
            }
        }
    }
}
