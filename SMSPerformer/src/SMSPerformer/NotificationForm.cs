using System;
using System.Windows.Forms;
using SmsP_Processor;
using SmsP_Engine;

namespace SMSPerformer
{
    /// <summary>
    /// Панель параметров уведомлений 
    /// </summary>
    public partial class NotificationForm : Form
    {
        // Коллекция плагинов
        private PluginInfoCollection PluginsPrivate;
        // Редактирование какого плагина
        private int EditIndexPrivate;
        // Грид на главной форме с которым надо работать
        private DataGridView PluginsGridPrivate;
        // Переключение языка
        private ResourceTextValue Captions;

        /// <summary>
        /// Перевод формы на другой язык
        /// </summary>
        private void SetLanguageText()
        {
            // Labels are overwritten from the resource set, so the bracketed designer texts appear
            // only if this is skipped.
            eventLabel.Text = Captions.ResGetString("CN_Event");
            phoneLabel.Text = Captions.ResGetString("CN_PhoneName");
            messageLabel.Text = Captions.ResGetString("CN_Message");
            OkButton1.Text = Captions.ResGetString("saveButton");
            // The resource key and the field name both start with a Cyrillic letter.
            сancelButton1.Text = Captions.ResGetString("сancelButton");
        }

        /// <summary>
        /// Заполняет тип уведомления
        /// </summary>
        private void FillNotificationType()
        {
            // Items are cleared first so calling this again does not duplicate entries.
            notificationTypeComboBox.Items.Clear();
            
            // The combo box is a drop-down list, so only values added here can be chosen.
            notificationTypeComboBox.Items.Add(EventsType.GW_Error);
        }


        /// <summary>
        /// Конструктор формы уведомления
        /// </summary>
        /// <param name="captions"></param>
        public NotificationForm(ResourceTextValue captions)
        {
            InitializeComponent();

            // Captions must be set before SetLanguageText, which reads it for every caption.
            Captions = captions;
            SetLanguageText();

            FillNotificationType();
        }

        /// <summary>
        /// Конструктор формы уведомления
        /// </summary>
        /// <param name="plugins"></param>
        public NotificationForm(PluginInfoCollection plugins, int editIndex, DataGridView pluginsGrid, string formText, ResourceTextValue captions)
            : this(captions)
        {
            // The chaining to the captions constructor runs first, so the controls are built and
            // translated before these fields are set.
            PluginsGridPrivate = pluginsGrid;
            PluginsPrivate = plugins;
            EditIndexPrivate = editIndex;

            // Устанавливаем надпись на форме
            this.Text = formText;
        }

        private void PluginForm_Load(object sender, EventArgs e)
        {
        }

        // Ввод записи
        private void OkButton1_Click(object sender, EventArgs e)
        {
            // Определяем результат успех
            DialogResult = DialogResult.OK;
            // Закрываем диалоговое окно
            Close();
        }

        // Отмена ввода
        private void сancelButton1_Click(object sender, EventArgs e)
        {
            // Определяем результат отмена
            DialogResult = DialogResult.Cancel;
            // Закрываем диалоговое окно
            Close();
        }

        // Закрытие формы
        private void PluginForm_FormClosing(object sender, FormClosingEventArgs e)
        {            
        }
    }
}
