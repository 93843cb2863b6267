/*
 * Parses an XML byte buffer into a tree of Cross.Variant dictionaries and keeps it for reading
 * through conf. _loadConifg walks the elements with a stack whose top is the element still open,
 * attaches each new element under that parent and copies the element's attributes into it. The
 * finished tree then passes through the virtual _formatConfig, which subclasses can override to
 * reshape it.
 */
using System.Xml;
using System.IO;
using System.Collections.Generic;

public class DataConfigBase
{
    protected Cross.Variant m_conf = null;
    public Cross.Variant conf { get { return m_conf; } }

    public void _loadConifg(byte[] bytes)
    {
        Cross.Variant conf = null;
        MemoryStream ms = new MemoryStream(bytes);
        XmlReaderSettings _reader_settings = new XmlReaderSettings();
        _reader_settings.IgnoreComments = true;
        _reader_settings.IgnoreProcessingInstructions = true;
        _reader_settings.IgnoreWhitespace = true;
        _reader_settings.ValidationType = ValidationType.None;
        _reader_settings.ValidationFlags = System.Xml.Schema.XmlSchemaValidationFlags.None;
        _reader_settings.ProhibitDtd = true;
        _reader_settings.ConformanceLevel = ConformanceLevel.Document;
        XmlReader reader = XmlReader.Create(ms, _reader_settings);
        Stack<Cross.Variant> stackVarMap = new Stack<Cross.Variant>();
        try
        {
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    Cross.Variant var = new Cross.Variant();
                    var.useDct();
                    if (stackVarMap.Count > 0)
                    {
                        Cross.Variant topVar = stackVarMap.Peek();
                        if (!topVar.isudct)
                            topVar.useDct();
                        // Children are grouped by tag name: the entry is created the first time a
                        // tag appears and each child goes through pushBack, so two <b/> elements
                        // under one parent share a single "b" entry.
                        if (!topVar.ContainsKey(reader.Name))
                            topVar[reader.Name] = new Cross.Variant();
                        topVar[reader.Name].pushBack(var);
                    }
                    else
                    {
                        conf = var;
                    }

                    // Only non-empty elements are pushed, because a self-closing element produces
                    // no EndElement and pushing it would make a later Pop remove the wrong parent.
                    if (reader.IsEmptyElement == false)
                    {
                        stackVarMap.Push(var);
                    }
                    while (reader.MoveToNextAttribute())
                    {
                        var[reader.Name] = new Cross.Variant(reader.Value);
                    }
                }
                else if (reader.NodeType == XmlNodeType.EndElement)
                {
                    stackVarMap.Pop();
                }
            }
        }
        catch (System.Exception)
        {

        }
        // Read errors, including a DTD rejected by ProhibitDtd, are swallowed. conf then holds
        // whatever was built before the failure, or null, and it still goes through _formatConfig.
        reader.Close();
        ms.Close();

        m_conf = _formatConfig(conf);
    }

    /// <summary>
    /// The default hook returns the tree unchanged.
    /// </summary>
    protected virtual Cross.Variant _formatConfig(Cross.Variant conf)
    {
        return conf;
    }
}
