/*
 * Pairs a display text with a string value for list controls. The ToString override returns the
 * text, so a control that draws items through ToString shows the text while the value travels with
 * the item.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Xml.Schema;
using SmsP_Engine;
using SmsP_Processor;

namespace SMSPerformer
{    
    public class ComboBoxItem
    {
        private string _text;
        private string _value;

        public ComboBoxItem(string text, string value)
        {
            // Null arguments become empty strings here, but the property setters store null as
            // given.
            _text = text ?? string.Empty;
            _value = value ?? string.Empty;
        }

        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }


        /// <summary>
        /// Переопределенный метод
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Text;
        }
    }
}
