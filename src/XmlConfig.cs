/*
 * Reads two strings, Name and Value, from single nodes of an XML file picked by resolved XPath
 * expressions. The path constructor loads at once, and ToString shows Name.
 */
using System;
using System.Xml;

internal sealed class XmlConfig
{
    // Fields
    public string Name;
    public string Value;
    public string Legacy;
    public string FilePath;

    // Methods
    public XmlConfig()
    {
        this.Legacy = null;
    }
    public XmlConfig(string filePath)
    {
        this.FilePath = filePath;
        this.Load();
    }

    public void Load()
    {
        try
        {
            XmlDocument document = new XmlDocument();
            // A null XmlResolver stops the document from fetching external entities or DTDs while
            // loading.
            document.XmlResolver = null;
            document.Load(this.FilePath);
            this.Name = document.SelectSingleNode(StringResolver.ResolveString(937079240)).InnerText;
            this.Value = document.SelectSingleNode(StringResolver.ResolveString(937079269)).InnerText;
        }
        catch (Exception exception)
        {
            // Any failure, including an unreadable file or a missing node (whose null result makes
            // InnerText throw), is rethrown as a general Exception naming the file path; only the
            // inner message is carried over.
            throw new Exception(("Unable to get data from DiffList XML - " + this.FilePath) + Environment.NewLine + Environment.NewLine + exception.Message);
        }
    }
    public override string ToString()
    {
        return this.Name;
    }
}
