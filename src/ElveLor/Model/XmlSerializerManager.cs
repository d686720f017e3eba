/*
 * Static helpers that write an object to an XML file and read it back with XmlSerializer. The
 * reader turns off DTD processing.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace ElveLor.Model
{
    /// <summary>
    /// Xml序列化操作
    /// </summary>
    public class XmlSerializerManager
    {

        public static void Serialize_To_Xml(string path,object obj)
        {
         // FileMode.Create truncates any existing file first, so a failed Serialize leaves it
         // empty or partly written.
         using(FileStream fs =new FileStream(path,FileMode.Create, FileAccess.Write))//不存在即创建，存在清空，只写
            {
                // Uses the runtime type of obj, so a null obj throws before anything is written.
                XmlSerializer serializer = new XmlSerializer(obj.GetType());//初始化实例
                serializer.Serialize(fs, obj);
            }
        }

        /// <summary>
        /// 从XML数据文件中反序列化对象
        /// </summary>
        /// <param name="path"></param>
        /// <param name="object_type"></param>
        /// <returns></returns>
        public static object Deserialize_From_Xml(string path,System.Type object_type)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // Prohibit makes any DTD in the file an error, and a null resolver means no
                // external resources are loaded.
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(fs, settings))
                {
                    XmlSerializer serializer = new XmlSerializer(object_type);//初始化实例
                    // The caller casts the result to object_type.
                    object obj = serializer.Deserialize(reader);
                    return obj;
                }
            }
        }
    }
}
