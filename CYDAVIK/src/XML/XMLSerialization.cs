/*
 * Saves and loads objects as XML through XmlSerializer and as binary through BinaryFormatter, with
 * helpers for an ArrayList and for a TreeView's nodes. XML uses a root element named after the
 * type's full name on both sides, so a file written by SaveXML reads back only as the same type.
 * Binary loads go through AllowedTypesBinder, which accepts only the requested types and those
 * their serializable fields reach. Failure handling differs: some methods report through Err and
 * return null, others wrap or rethrow. A missing file gives null from LoadBin and LoadXML, but
 * FileNotFoundException from the ArrayList and tree loaders.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using CYDAVIK.Log;


namespace CYDAVIK.XML
{
    public static class XMLSerialization
    {
        /// <summary>
        /// Zapíše instanci do souboru
        /// </summary>
        /// <param name="path">Umístění a název souboru</param>
        /// <param name="instance">Instance, která se má zapsat</param>
        public static void SaveXML(string path, object instance)
        {
            try
            {
                Type t = instance.GetType();
                // Example: for a type CYDAVIK.Foo the root element is <CYDAVIK.Foo> instead of the
                // default <Foo>. LoadXML and LoadFromString build the same root, so they can read
                // these files.
                System.Xml.Serialization.XmlSerializer XmlFormatter = new System.Xml.Serialization.XmlSerializer(t, new System.Xml.Serialization.XmlRootAttribute(t.FullName));
                // StreamWriter replaces any existing file at path.
                using (System.IO.TextWriter tw = new StreamWriter(path))
                {
                    XmlFormatter.Serialize(tw, instance);
                }
            }
            catch (Exception ex)
            {

                // Errors are shown in a MessageBox and logged through Err, and the method then
                // returns normally. This includes a null instance failing at GetType.
                Err.WriteErr(ex, Err.ViewMsg.MessageBox);
            }

        }

        /// <summary>
        /// Zapíše instanci do souboru jako binaární data
        /// </summary>
        /// <param name="path">Umístění a název souboru</param>
        /// <param name="instance">Instance, která se má zapsat</param>
        public static void SaveBin(string path, object instance)
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // FileMode.Create truncates an existing file. Unlike SaveXML, serialization errors
            // propagate to the caller.
            using (System.IO.Stream fs = System.IO.File.Open(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
            {
                bf.Serialize(fs, instance);
            }
            
        }


        /// <summary>
        /// Načte ze souboru data binare za a deserializuje je 
        /// </summary>
        /// <param name="path">Umístění a název souboru</param>
        /// <param name="objectType">Návrat nov vytvořené instance druhu objectType</param>
        /// <example>RadioButton mRadioButton = LoadBin(@"Umístění", typeof(RadioButton)) as RadioButton; 
        /// </example>
        /// <example>ComboBox mComboBox = LoadBin(@"Umístění", typeof(ComboBox)) as ComboBox;
        /// </example>
        public static object LoadBin(string path, Type objectType)
        {
            object returnValue = null;
            
            // A missing file returns null without any error.
            if (System.IO.File.Exists(path))
            {

                // If the file contains any type the binder does not know, Deserialize throws a
                // SerializationException, and this method does not catch it.
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // ze souboru se nactou jen typy objectType a jeho poli
                bf.Binder = new AllowedTypesBinder(objectType);
                using (System.IO.Stream fs = System.IO.File.Open(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    returnValue = bf.Deserialize(fs);
                }

                return returnValue;
            }
            else
                return null;
        }

        public static object LoadFromString(string XMLData, Type objectType)
        {
           
            object returnValue = null;
            returnValue = Activator.CreateInstance(objectType);


            XmlSerializer xmlSerializer = new XmlSerializer(objectType, new System.Xml.Serialization.XmlRootAttribute(objectType.FullName));
            System.IO.Stream ms = new MemoryStream(Encoding.UTF8.GetBytes(XMLData));
            
            try
            {
                // The text is turned into UTF-8 bytes before parsing.
                return xmlSerializer.Deserialize(ms);

            }
            catch (Exception ex)
            {
                // Malformed XML or a root element that does not match is logged under the default
                // error view and yields null.
                Err.WriteErr("ERROR DESERIALIZACE FROM XML", ex);
                
                return null;
            }

           
        }


        /// <summary>
        /// Načte ze souboru XML a deserializuje je 
        /// </summary>
        /// <param name="path">Umístění a název souboru</param>
        /// <param name="objectType">Návrat nov vytvořené instance druhu objectType</param>
        /// <example>RadioButton mRadioButton = LoadXML(@"Umístění", typeof(RadioButton)) as RadioButton; 
        /// </example>
        /// <example>ComboBox mComboBox = LoadXML(@"Umístění", typeof(ComboBox)) as ComboBox;
        /// </example>
        public static object LoadXML(string path, Type objectType)
        {
            object returnValue = null;

            if (System.IO.File.Exists(path))
            {

                returnValue = Activator.CreateInstance(objectType);

                XmlSerializer xmlSerializer = new XmlSerializer(objectType, new System.Xml.Serialization.XmlRootAttribute(objectType.FullName));
                // The reader is closed in finally whether or not deserialization succeeds; errors
                // are rethrown to the caller.
                TextReader tw = new StreamReader(path);
                try
                {
                    returnValue = xmlSerializer.Deserialize(tw);

                }
                catch (Exception ex)
                {

                    throw ex;
                }
                finally
                {
                    tw.Close();
                }


                return returnValue;
            }
            else
                return null;
        }

        
        

    }

    /// <summary>
    /// Deserializovat .DLL soubor na ArrayList
    /// </summary>
    public class ArrayListSerialization 
    {

        /// <summary>
        /// Ulož ArrayList do souboru
        /// </summary>
        /// <param name="ArrayList">Proměnná s hodnotami</param>
        /// <param name="filename">Umístění</param>
        public static void Save(ArrayList ArrayList, string filename)
        {
            // The file is opened before the try, so FileMode.Create has already emptied an
            // existing file even if serialization then fails.
            System.IO.Stream stream = System.IO.File.Open(filename, System.IO.FileMode.Create);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            try
            {
                bformatter.Serialize(stream, ArrayList);
            }
            catch (System.Runtime.Serialization.SerializationException e)
            {
                // Only SerializationException is wrapped with the file name added; other
                // exceptions pass through unchanged, and the stream is closed in finally either
                // way.
                throw new System.Runtime.Serialization.SerializationException("Save serialization failed! Filename: " + filename, e);
            }
            finally
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Načte ze souboru Arraylist
        /// </summary>
        /// <param name="ArrList">Načtění hodnoty do proměnné</param>
        /// <param name="filename">Umístění soubou Array</param>
        public static void Load(ref ArrayList ArrList, string filename)
        {
            
            if (System.IO.File.Exists(filename))
            {
                System.IO.Stream openFileStream = System.IO.File.Open(filename, System.IO.FileMode.Open);

                try
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The binder is built from ArrayList alone, so a class type stored as a list
                    // element that is not reachable from ArrayList's own fields is rejected.
                    bformatter.Binder = new AllowedTypesBinder(typeof(ArrayList));
                    object obj = bformatter.Deserialize(openFileStream);

                    // ArrList is assigned only after a successful read; on any exception it keeps
                    // its previous value.
                    ArrList = obj as ArrayList;
                }
                catch (System.Runtime.Serialization.SerializationException ex)
                {
                    throw new System.Runtime.Serialization.SerializationException("De-Serialization failed !. Filename" + filename, ex);
                }
                finally
                {
                    openFileStream.Close();
                }

            }
            else
            {
                // Unlike LoadBin, a missing file is an error here.
                throw new System.IO.FileNotFoundException("File not found " + filename);
            }
        }


    }

    /// <summary>
    /// Funkce pro XML a trees view
    /// </summary>
    public class XMLTreeVIew
    {
        /// <summary>
        /// Metoda pro uložení tree do souboru
        /// </summary>
        /// <param name="tree">TreeView</param>
        /// <param name="filename">Umístění</param>
        public static void SaveTree(System.Windows.Forms.TreeView tree, string filename)
        {
            // Only root-level nodes are collected; each TreeNode carries its child nodes in its
            // own serialized data.
            ArrayList aTreeNodes = new ArrayList();

            // Place the nodes into an arraylist for serialization
            foreach (TreeNode node in tree.Nodes)
            {
                aTreeNodes.Add(node);
            }

            // Create overwrites the file; as in ArrayListSerialization.Save, only
            // SerializationException gets the file name added.
            System.IO.Stream stream = System.IO.File.Open(filename, System.IO.FileMode.Create);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            try
            {
                bformatter.Serialize(stream, aTreeNodes);
            }
            catch (System.Runtime.Serialization.SerializationException e)
            {
                throw new System.Runtime.Serialization.SerializationException("Save serialization failed! Filename: " + filename, e);
            }
            finally
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Načte tree View ze souboru
        /// </summary>
        /// <param name="tree">TreeView</param>
        /// <param name="filename">Umístění</param>
        public static void LoadTree(ref System.Windows.Forms.TreeView tree, string filename)
        {
            if (System.IO.File.Exists(filename))
            {
                System.IO.Stream openFileStream = System.IO.File.Open(filename, System.IO.FileMode.Open);
                //BinaryFormatter deserializes the open file 
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter deserializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // jen seznam uzlu, uzly a jejich pismo a barvy
                deserializer.Binder = new AllowedTypesBinder(typeof(ArrayList), typeof(TreeNode), typeof(OwnerDrawPropertyBag), typeof(System.Drawing.Font), typeof(System.Drawing.FontStyle), typeof(System.Drawing.GraphicsUnit), typeof(System.Drawing.Color));
                // TreeNode implements ISerializable, so AllowedTypesBinder does not walk its
                // fields. The drawing types it stores for fonts and colors therefore have to be
                // listed explicitly in the binder above.
                object deserializedTree = null;

                try
                {
                    deserializedTree = deserializer.Deserialize(openFileStream);
                }
                catch (System.Runtime.Serialization.SerializationException e)
                {
                    throw new System.Runtime.Serialization.SerializationException("De-Serialization failed !. Filename" + filename, e);
                }
                finally
                {
                    openFileStream.Close();
                }

                //clear the tree.
                tree.Nodes.Clear();
                // Reaching here means deserialization succeeded, so the Clear above never empties
                // the tree for a file that fails to load. Nodes go into the passed control; the
                // ref parameter itself is never reassigned.
                ArrayList trees = deserializedTree as ArrayList;
                foreach (TreeNode node in trees)
                {
                    tree.Nodes.Add(node);
                }

            }
            else
            {
                throw new System.IO.FileNotFoundException("File not found " + filename);
            }
        }




    }

    /// <summary>
    /// Pri binarni deserializaci povoli jen zadane typy a typy jejich poli, jiny typ v souboru odmitne
    /// </summary>
    internal class AllowedTypesBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// Types that BindToType accepts; only the constructor fills this list.
        /// </summary>
        private ArrayList allowed = new ArrayList();

        public AllowedTypesBinder(params Type[] types)
        {
            foreach (Type t in types) Allow(t);
        }

        private void Allow(Type t)
        {
            // Primitives and string are not recorded. The Contains check also ends the recursion
            // for types that refer to themselves, such as a class with a field of its own type.
            if (t == null || t.IsPrimitive || t == typeof(string) || allowed.Contains(t)) return;
            allowed.Add(t);
            // Array element types and generic arguments are followed, so Foo[] adds Foo and
            // List<Foo> adds Foo.
            Allow(t.GetElementType());
            foreach (Type g in t.GetGenericArguments()) Allow(g);
            // A type that is not marked serializable, or that implements ISerializable, is
            // recorded but its fields are not walked. Any types such a type writes must be passed
            // to the constructor explicitly, as LoadTree does.
            if (!t.IsSerializable || typeof(System.Runtime.Serialization.ISerializable).IsAssignableFrom(t)) return;
            Allow(t.BaseType);
            // Otherwise the base type is followed, along with every public or private instance
            // field that is not marked NonSerialized.
            foreach (System.Reflection.FieldInfo fi in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                if (!fi.IsNotSerialized) Allow(fi.FieldType);
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            // Only the simple assembly name is compared, so the version, culture and key parts of
            // a stored full name are ignored.
            string assembly = new System.Reflection.AssemblyName(assemblyName).Name;
            foreach (Type t in allowed)
                if (t.FullName == typeName && t.Assembly.GetName().Name == assembly) return t;
            // This is thrown from inside Deserialize. ArrayListSerialization.Load and LoadTree
            // wrap it with the file name, while LoadBin lets it through.
            throw new System.Runtime.Serialization.SerializationException("Type [" + typeName + "] is not allowed in file");
        }
    }


}
