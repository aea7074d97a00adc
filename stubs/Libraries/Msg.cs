// Replaces an outside library: the host platform's message class (DRAREREX.Misc.Msg), which no
// registry serves.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DRAREREX.Misc
{
    /// <summary>
    /// The host's message "TYPE|ID|ACTION|key&lt;value&gt;,key&lt;value&gt;". A value ends at the
    /// '&gt;' that balances its opening '&lt;', so it may hold XML.
    /// </summary>
    public class Msg
    {
        private readonly string _header;
        private readonly bool _hasParams;
        private readonly List<string> _keys = new List<string>();
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public Msg(string message)
        {
            var parts = message.Split(new[] { '|' }, 4);
            _header = string.Join("|", parts, 0, System.Math.Min(parts.Length, 3));
            _hasParams = parts.Length > 3;
            var text = _hasParams ? parts[3] : string.Empty;
            int position = 0;
            while (position < text.Length)
            {
                int open = text.IndexOf('<', position);
                if (open < 0)
                    break;
                int close = open, depth = 0;
                for (; close < text.Length; close++)
                {
                    if (text[close] == '<')
                        depth++;
                    else if (text[close] == '>' && --depth == 0)
                        break;
                }
                var key = text.Substring(position, open - position).Trim(',', ' ');
                SetParam(key, text.Substring(open + 1, System.Math.Min(close, text.Length) - open - 1));
                position = close + 1;
            }
        }

        public string GetParam(string key)
        {
            string value;
            return _values.TryGetValue(key, out value) ? value : null;
        }

        public int GetParamAsInt32(string key)
        {
            int value;
            return int.TryParse(GetParam(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public double GetParamAsDouble(string key)
        {
            double value;
            return double.TryParse(GetParam(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public bool GetParamAsBool(string key)
        {
            int number;
            if (int.TryParse(GetParam(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return number != 0;
            bool value;
            return bool.TryParse(GetParam(key), out value) && value;
        }

        public T GetXmlParam<T>(string key) where T : class
        {
            var value = GetParam(key);
            if (value == null)
                return null;
            using (var reader = new StringReader(value))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        public void SetParam(string key, string value)
        {
            if (!_values.ContainsKey(key))
                _keys.Add(key);
            _values[key] = value ?? string.Empty;
        }

        public void SetParam(string key, int value)
        {
            SetParam(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void SetParam(string key, double value)
        {
            SetParam(key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public void SetParam(string key, bool value)
        {
            SetParam(key, value ? 1 : 0);
        }

        public void SetXmlParam(string key, object value)
        {
            var text = new StringBuilder();
            var settings = new XmlWriterSettings { OmitXmlDeclaration = true, Indent = false };
            using (var writer = XmlWriter.Create(text, settings))
                new XmlSerializer(value.GetType()).Serialize(writer, value,
                    new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty }));
            SetParam(key, text.ToString());
        }

        public override string ToString()
        {
            var parameters = _keys.ConvertAll(key => key + "<" + _values[key] + ">");
            if (!_hasParams && parameters.Count == 0)
                return _header;
            return _header + "|" + string.Join(",", parameters);
        }
    }
}
