using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace Jalvivex.Utilities
{
    /// <summary>
    /// Base of every data object that travels as an XML "cookie" (config, method, status...).
    /// It has no serialisable member of its own, so a derived class's XML holds only its own data.
    /// </summary>
    [Serializable()]
    public class JalvivexCookieDataObject
    {
        // First line of a signed file: this prefix and the SHA-256 (hex) of the UTF-8 text after the line.
        const string SignaturePrefix = "SHA256:";

        public JalvivexCookieDataObject()
        {
        }

        /// <summary>Copies the data of obj into this object; the base holds no data of its own.</summary>
        public virtual void CopyFrom(JalvivexCookieDataObject obj)
        {
        }

        public string Serialize()
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        /// <summary>Refills this object in place from XML written by Serialize.</summary>
        public void Deserialize(string cookie)
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            using (StringReader reader = new StringReader(cookie))
            {
                CopyFrom((JalvivexCookieDataObject)serializer.Deserialize(reader));
            }
        }

        public void WriteSignedFile(string path)
        {
            string content = Serialize();
            File.WriteAllText(path, SignaturePrefix + Checksum(content) + "\n" + content, new UTF8Encoding(false));
        }

        /// <summary>Reads a file written by WriteSignedFile; throws InvalidDataException if its checksum does not match.</summary>
        public void ReadSignedFile(string path)
        {
            string text = File.ReadAllText(path, new UTF8Encoding(false));
            int eol = text.IndexOf('\n');
            if (eol < 0 || !text.StartsWith(SignaturePrefix, StringComparison.Ordinal))
                throw new InvalidDataException("Not a signed file: " + path);
            string content = text.Substring(eol + 1);
            if (text.Substring(SignaturePrefix.Length, eol - SignaturePrefix.Length) != Checksum(content))
                throw new InvalidDataException("Signature does not match the content of " + path);
            Deserialize(content);
        }

        static string Checksum(string content)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(content))).Replace("-", "");
            }
        }
    }

    /// <summary>A serialised cookie as handed between editors and data objects; converts to and from string.</summary>
    public class JalvivexCookie
    {
        readonly string text;

        public JalvivexCookie(string text)
        {
            this.text = text;
        }

        public static implicit operator string(JalvivexCookie cookie)
        {
            return cookie == null ? null : cookie.text;
        }

        public static implicit operator JalvivexCookie(string text)
        {
            return text == null ? null : new JalvivexCookie(text);
        }

        public override string ToString()
        {
            return text;
        }
    }
}
