using System.IO;
using System.Xml;

namespace Cutana
{
    /// <summary>
    /// An XML store addressed by slash paths whose first part is the root element, such as
    /// "config/Settings/Username". Each part is stored as an encoded element name, so any text
    /// can be a part. Every change is written to the file at once.
    /// </summary>
    public class XMLFile
    {
        protected XmlDocument Document = new XmlDocument();
        private string _FilePath;

        public string DirectoryPath
        {
            get { return Path.GetDirectoryName(_FilePath); }
        }

        public void OpenOrCreate(string file, string root)
        {
            _FilePath = Path.GetFullPath(file);
            Document = new XmlDocument();
            if (File.Exists(_FilePath))
            {
                Document.Load(_FilePath);
            }
            else
            {
                Document.AppendChild(Document.CreateElement(XmlConvert.EncodeLocalName(root)));
                Save();
            }
        }

        public string getValue(string path, string defaultValue)
        {
            XmlNode node = FindNode(path);
            return node == null ? defaultValue : node.InnerText;
        }

        public void SetValue(string path, string value)
        {
            string[] parts = path.Split('/');
            XmlNode node = Document.DocumentElement ?? Document.AppendChild(Document.CreateElement(XmlConvert.EncodeLocalName(parts[0])));
            for (int i = 1; i < parts.Length; i++)
            {
                string name = XmlConvert.EncodeLocalName(parts[i]);
                node = node[name] ?? node.AppendChild(Document.CreateElement(name));
            }
            node.InnerText = value;
            Save();
        }

        public void deleteElement(string path)
        {
            XmlNode node = FindNode(path);
            if (node != null)
            {
                node.ParentNode.RemoveChild(node);
                Save();
            }
        }

        private XmlNode FindNode(string path)
        {
            string[] parts = path.Split('/');
            XmlNode node = Document.DocumentElement;
            if (node == null || node.Name != XmlConvert.EncodeLocalName(parts[0]))
            {
                return null;
            }
            for (int i = 1; i < parts.Length && node != null; i++)
            {
                node = node[XmlConvert.EncodeLocalName(parts[i])];
            }
            return node;
        }

        private void Save()
        {
            if (_FilePath != null)
            {
                Document.Save(_FilePath);
            }
        }
    }
}
