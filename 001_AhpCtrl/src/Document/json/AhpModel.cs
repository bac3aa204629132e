/*
 * Holds a diagram model as two lists: elements with a numeric ID, and connections given as from/to
 * ID pairs. It converts the model to and from JSON text with Newtonsoft.Json. Callers build or
 * edit the model through the add and remove methods, then GetJsonString or Write serializes the
 * Elements and Connections arrays. Read rebuilds a model from a file by setting those same arrays
 * back. The getters hand out copies, so edits must go through the methods.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

using System.IO;
using System.Windows.Forms;

using System.Collections.Generic;

namespace AhpCtrl.Document.json
{
    public class AhpModel
    {
        private List<Element> _elementList;
        private List<Connection> _connectionList;

        /// <summary>
        /// The counts only set the starting capacity of each list, and the model starts empty.
        /// </summary>
        public AhpModel(int element_num, int conn_num)
        {
            _elementList = new List<Element>(element_num);
            _connectionList = new List<Connection>(conn_num);
        }


        /// <summary>
        /// Returns a snapshot array, so changing it does not change the model. The setter, also
        /// used when JSON is read, replaces the list with a copy of the given array.
        /// </summary>
        public Element[] Elements
        {
            get { return _elementList.ToArray(); }
            set { _elementList = new List<Element>(value); }
        }

        public Connection[] Connections
        {
            get { return _connectionList.ToArray(); }
            set { _connectionList = new List<Connection>(value); }
        }

        public void AddElement(long id, string type, string title, string comment, int x, int y, int width, int height)
        {
            Element e = new Element(id, type, title, comment, x, y, width, height);
            _elementList.Add(e);
        }

        public void RemoveElementByIndex(int index)
        {
            _elementList.RemoveAt(index);
        }

        /// <summary>
        /// Removes only the first element whose ID matches, so IDs 5, 7, 7 with id 7 leave 5, 7. An
        /// unknown ID changes nothing, and connections that use the ID stay in place.
        /// </summary>
        public void RemoveElementByID(long id)
        {
            int i;
            for (i = 0; i < _elementList.Count; i++)
            {
                if (_elementList[i].ID == id)
                {
                    break;
                }
            }

            // The loop ends with i equal to Count when nothing matched.
            if (i < _elementList.Count)
            {
                _elementList.RemoveAt(i);
            }
        }

        public void AddConnection(long from, long to)
        {
            Connection e = new Connection(from, to);
            _connectionList.Add(e);
        }

        public void RemoveConnectionByIndex(int index)
        {
            _connectionList.RemoveAt(index);
        }

        /// <summary>
        /// Uses the same first-match rule as RemoveElementByID and matches both ends in order, so
        /// (2, 3) does not remove a connection stored as (3, 2).
        /// </summary>
        public void RemoveConnectionByFromTo(long from, long to)
        {
            int i;
            for (i = 0; i < _connectionList.Count; i++)
            {
                if (_connectionList[i].From == from && _connectionList[i].To == to)
                {
                    break;
                }
            }

            if (i < _connectionList.Count)
            {
                _connectionList.RemoveAt(i);
            }
        }

        /// <summary>
        /// The JSON holds the public Elements and Connections properties.
        /// </summary>
        public string GetJsonString()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void Write(string filepathname)
        {
            String s = JsonConvert.SerializeObject(this);

            // CreateText replaces any file already at this path.
            var sw = File.CreateText(filepathname);
            sw.Write(s);
            sw.Close();
        }


        public static AhpModel Read(string filepathname)
        {
            var sr = new StreamReader(filepathname);
            String s = sr.ReadToEnd();
            sr.Close();

            // The parsed arrays reach the lists through the Elements and Connections setters.
            return JsonConvert.DeserializeObject(s, typeof(AhpModel)) as AhpModel;
        }

    }
}
