/*
 * Keeps entities of type T in XML files at opFolder\<filename>.xml under the current directory:
 * one element per entity, named after T, with each public property written as an attribute, all
 * under a root named after T plus "s". EntityToXml creates the file or appends to it. The three
 * update methods find the first element whose chosen attribute equals a key and rewrite fixed
 * attributes before saving, and RemoveTripNoXmlNode deletes that element instead. XmlToEntityList
 * reads such XML text back into new T objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Collections;
using System.Reflection;
using System.IO;
using PrintSystem.AppCode.Utilities;

namespace PrintSystem.AppCode
{
  public  class XmlHelper<T> where T : new()
  {

    /// <summary>
    /// The XPath "Ts//T" (for T named Trip, "Trips//Trip") matches T elements anywhere below the
    /// root. Only the first element whose strNodeName attribute equals strPrimarykey is removed,
    /// and the file is saved even when nothing matched.
    /// </summary>
    public static void RemoveTripNoXmlNode(string filename, string strNodeName, string strPrimarykey)
    {
      // Both separators name the same folder on Windows. The folder is created if it is missing,
      // but a missing file leaves the method with nothing to do.
      string xmlFilePath = Environment.CurrentDirectory + "\\opFolder\\" + filename + ".xml";
      if (!Directory.Exists(Environment.CurrentDirectory + "/opFolder"))
      {
        Directory.CreateDirectory(Environment.CurrentDirectory + "/opFolder");
      }

      if (File.Exists(xmlFilePath))
      {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(xmlFilePath);
        XmlNodeList xmlNodeList = xmlDoc.SelectNodes(typeof(T).Name + "s" + "//" + typeof(T).Name);
        foreach (XmlNode item in xmlNodeList)
        {
          // Every matched element must carry the strNodeName attribute, which EntityToXml writes
          // for each property of T; the comparison is exact and case-sensitive.
          if (item.Attributes[strNodeName].Value == strPrimarykey)
          {
            item.ParentNode.RemoveChild(item);
            break;
          }
         
        }
        xmlDoc.Save(xmlFilePath);
      }
    }

    public static void PrintTripNoXmlNode(string filename, string strNodeName, string strPrimarykey, string TripNewCreateMsg, string PrintTime)
    {
      string xmlFilePath = Environment.CurrentDirectory + "\\opFolder\\" + filename + ".xml";
      if (!Directory.Exists(Environment.CurrentDirectory + "/opFolder"))
      {
        Directory.CreateDirectory(Environment.CurrentDirectory + "/opFolder");
      }

      if (File.Exists(xmlFilePath))
      {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(xmlFilePath);
        XmlNodeList xmlNodeList = xmlDoc.SelectNodes(typeof(T).Name + "s" + "//" + typeof(T).Name);
        foreach (XmlNode item in xmlNodeList)
        {
          if (item.Attributes[strNodeName].Value == strPrimarykey)
          {
            // Sets the print status text to 已打印 and stores the creation message and print time as
            // given. The attribute names, including PrintStatues, must match T's property names
            // exactly.
            item.Attributes["PrintStatues"].Value = AppConstant.PrintStatus_YES;
            item.Attributes["TripNewCreateMsg"].Value = TripNewCreateMsg;
            item.Attributes["PrintTime"].Value = PrintTime;
            break;
          }
          
        }
        xmlDoc.Save(xmlFilePath);
      }
    }

    public static void CreatTripNoXmlNode(string filename, string strNodeName, string strPrimarykey, string strTicket,
        string PrintCode, string TripOldCreateMsg, string CusCreateTripID, string CreateTripAccount, string TripCreatTime)
    {
      string xmlFilePath = Environment.CurrentDirectory + "\\opFolder\\" + filename + ".xml";
      if (!Directory.Exists(Environment.CurrentDirectory + "/opFolder"))
      {
        Directory.CreateDirectory(Environment.CurrentDirectory + "/opFolder");
      }

      if (File.Exists(xmlFilePath))
      {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(xmlFilePath);
        XmlNodeList xmlNodeList = xmlDoc.SelectNodes(typeof(T).Name + "s" + "//" + typeof(T).Name);
        foreach (XmlNode item in xmlNodeList)
        {
          if (item.Attributes[strNodeName].Value == strPrimarykey)
          {
            // Marks the trip as 已创建 and copies the ticket, print code, creation details and time
            // verbatim, with no format checks.
            item.Attributes["TripStatus"].Value = AppConstant.PrintTripStatus_YES;
            item.Attributes["TripTicket"].Value = strTicket;
            item.Attributes["PrintCode"].Value = PrintCode;
            item.Attributes["TripOldCreateMsg"].Value = TripOldCreateMsg;
            item.Attributes["CusCreateTripID"].Value = CusCreateTripID;
            item.Attributes["CreateTripAccount"].Value = CreateTripAccount;
            item.Attributes["TripCreatTime"].Value = TripCreatTime;
            break;
          }
          
        }
        xmlDoc.Save(xmlFilePath);
      }
    }


    public static void ModifyXmlNode(string filename, string strNodeName, string strPrimarykey)
    {
      string xmlFilePath = Environment.CurrentDirectory + "\\opFolder\\" + filename + ".xml";
      if (!Directory.Exists(Environment.CurrentDirectory + "/opFolder"))
      {
        Directory.CreateDirectory(Environment.CurrentDirectory + "/opFolder");
      }

      if (File.Exists(xmlFilePath))
      {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(xmlFilePath);
        XmlNodeList xmlNodeList = xmlDoc.SelectNodes(typeof(T).Name + "s" + "//" + typeof(T).Name);
        foreach (XmlNode item in xmlNodeList)
        {
          if (item.Attributes[strNodeName].Value == strPrimarykey)
          {
            // Voiding sets the status text to 已作废 and stamps ToVoidTime; no other attributes
            // change.
            item.Attributes["TripStatus"].Value = AppConstant.PrintTripStatus_TOVOID;
            // DateTime.Now.ToString() uses the current culture, the same culture
            // Convert.ToDateTime uses when XmlNodeToEntity reads this value back.
            item.Attributes["ToVoidTime"].Value = DateTime.Now.ToString();
            break;
          }
          
        }
        xmlDoc.Save(xmlFilePath);
      }
    }

    /// <summary>
    /// The serializer is built for TData; FileMode.Create overwrites any existing file.
    /// </summary>
    public static void SaveClientDate<TData>(TData _T, string filename)
    {
      string xmlFilePath = Environment.CurrentDirectory + "\\opFolder\\" + filename + ".xml";
      if (!Directory.Exists(Environment.CurrentDirectory + "/opFolder"))
      {
        Directory.CreateDirectory(Environment.CurrentDirectory + "/opFolder");
      }
      // XmlSerializer lays out TData by its own rules, by default with property values as child
      // elements, which differs from the attribute layout that EntityToXml writes.
      System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(TData));
      using (FileStream fs = new FileStream(xmlFilePath, FileMode.Create))
      {
        xs.Serialize(fs, _T);
      }
    }

    public static string EntityToXml(T item, string filename)
    {
      IList<T> items = new List<T>();
      items.Add(item);
      return EntityToXml(items, filename);
    }

    public static string EntityToXml(IList<T> items, string filename)
    {
      try
      {
        string xmlFilePath = Environment.CurrentDirectory + "\\opFolder\\" + filename + ".xml";
        if (!Directory.Exists(Environment.CurrentDirectory + "/opFolder"))
        {
          Directory.CreateDirectory(Environment.CurrentDirectory + "/opFolder");
        }
        // An existing file is loaded and extended, otherwise a fresh document is built, so two
        // calls with the same filename accumulate entries.
        if (File.Exists(xmlFilePath))
        {
          AddNewXmlToXml(xmlFilePath, items);
        }
        else
        {
          AddNewXmlFile(xmlFilePath, items);
        }
        return "success";
      }
      catch (Exception ex)
      {
        // Any failure is logged through LogHelper.error, which records this method as the caller,
        // and is reported as "error" instead of being thrown.
        AppCode.Log.LogHelper.error(ex.Message);
        return "error";
      }
    }
    static void AddNewXmlToXml(string file, IList<T> items)
    {
      XmlDocument xmlDoc = new XmlDocument();
      xmlDoc.Load(file);
      // The root is looked up by its expected name. If the file's root has another name, this
      // gives null, the first append throws, and EntityToXml reports "error".
      XmlNode root = xmlDoc.SelectSingleNode(typeof(T).Name + "s");
      foreach (T item in items)
      {
        // This overload saves the whole file after every appended item, so a list of three items
        // rewrites the file three times; an empty list leaves the file unchanged.
        EntityToXml(xmlDoc, root, item, file);
      }     
    }

    static void AddNewXmlFile(string file, IList<T> items)
    {
      XmlDocument xmlDoc = new XmlDocument();
      XmlElement root = xmlDoc.CreateElement(typeof(T).Name + "s");
      foreach (T item in items)
      {
        EntityToXml(xmlDoc, root, item);
      }
      // The root is attached only after all items are added, and the file is written once; an
      // empty list still produces a file that holds just the root.
      xmlDoc.AppendChild(root);
      xmlDoc.Save(file);
    }

    private static void EntityToXml(XmlDocument doc, XmlNode root, T item, string file)
    {
      XmlElement xml_item = doc.CreateElement(typeof(T).Name);
      PropertyInfo[] propertys = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public);
      foreach (PropertyInfo p in propertys)
      {
        if (p != null)
        {
          string key = p.Name;
          string value = string.Empty;
          // Values are written with ToString(), so a null property becomes an empty attribute and
          // a bool becomes "True" or "False".
          if (p.GetValue(item, null) != null) value = p.GetValue(item, null).ToString();
          xml_item.SetAttribute(key, value);
        }
      }
      
        root.AppendChild(xml_item);
        doc.Save(file);
      
    }

    private static void EntityToXml(XmlDocument doc, XmlElement root, T item)
    {
      XmlElement xml_item = doc.CreateElement(typeof(T).Name);
      PropertyInfo[] propertys = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public);
      foreach (PropertyInfo p in propertys)
      {
        if (p != null)
        {
          string key = p.Name;
          string value = string.Empty;
          if (p.GetValue(item, null) != null) value = p.GetValue(item, null).ToString();
          xml_item.SetAttribute(key, value);
        }
      }
      root.AppendChild(xml_item);
    }

    public static T XmlToEntity(string xml)
    {
      IList<T> items = XmlToEntityList(xml);
      // Only the first parsed entity is returned; null or an empty list yields default(T), which
      // is null when T is a class.
      if (items != null && items.Count > 0) return items[0]; else return default(T);
    }

    public static IList<T> XmlToEntityList(string xml)
    {
      XmlDocument doc = new XmlDocument();
      // Clearing XmlResolver stops LoadXml from fetching external DTDs or entities named in the
      // text.
      doc.XmlResolver = null;
      try
      {
        doc.LoadXml(xml);
      }
      catch
      {
        return null;
      }
      // The root element is taken whatever stands before it, such as an XML declaration or a
      // comment. Names compare case-insensitively here, unlike the XPath in the update methods,
      // which is case-sensitive.
      if (doc.DocumentElement.Name.ToLower() != typeof(T).Name.ToLower() + "s") return null;
      XmlNode root = doc.DocumentElement;
      IList<T> items = new List<T>();
      foreach (XmlNode node in root.ChildNodes)
      {
        // Only direct children of the root are read; other nodes, such as comments or elements
        // with other names, are skipped.
        if (node.Name.ToLower() == typeof(T).Name.ToLower()) items.Add(XmlNodeToEntity(node));
      }
      return items;
    }

    /// <summary>
    /// XML节点转实体
    /// </summary>
    private static T XmlNodeToEntity(XmlNode node)
    {
      // Properties without a matching attribute keep the values that T's parameterless constructor
      // gives them.
      T item = new T();
      if (node.NodeType == XmlNodeType.Element)
      {
        XmlElement xml_item = (XmlElement)node;
        PropertyInfo[] propertys = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public);
        foreach (XmlAttribute att in xml_item.Attributes)
        {
          string att_key = att.Name.ToLower();
          string att_value = att.Value;
          foreach (PropertyInfo p in propertys)
          {
            if (p != null)
            {
              string key = p.Name.ToLower();
              Type valuetype = p.PropertyType;
              // Attribute and property names match case-insensitively, e.g. an attribute
              // "tripstatus" fills the property TripStatus.
              if (key == att_key)
              {
                if (string.IsNullOrEmpty(att_value))
                {
                  // Empty values are skipped rather than converted. An empty attribute written for
                  // a null property therefore leaves the constructor default, and an empty value
                  // for an Int32 property does not throw.
                  continue;
                }

                // Conversion is chosen by the property's full type name; the default branch
                // assigns the raw string, which fits string properties.
                switch (valuetype.ToString())
                {
                  case "System.Int32":
                    // Convert.ToInt32 throws on text such as "1.5" or "abc"; nothing here catches
                    // it, so the exception reaches the caller of XmlToEntityList.
                    p.SetValue(item, Convert.ToInt32(att_value), null);
                    break;
                  case "System.Int64":
                    p.SetValue(item, Convert.ToInt64(att_value), null);
                    break;
                  case "System.Boolean":
                    p.SetValue(item, Convert.ToBoolean(att_value), null);
                    break;
                  case "System.DateTime":
                    p.SetValue(item, Convert.ToDateTime(att_value), null);
                    break;
                  case "System.Decimal":
                    p.SetValue(item, Convert.ToDecimal(att_value), null);
                    break;
                  case "System.Double":
                    p.SetValue(item, Convert.ToDouble(att_value), null);
                    break;
                  default:
                    p.SetValue(item, att_value, null);
                    break;
                }
              }

            }
          }
        }
      }
      return item;
    }

  }
}
