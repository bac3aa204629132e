/*
 * Holds expert data as nested lists and moves the top-level record to and from JSON text with
 * Json.NET: a record of non-fuzzy experts, and fuzzy experts that each own matrices made of an
 * upper id, lower ids and relatives holding two ids and three values l, m, u. Each class keeps a
 * private List and exposes it through an array property. The getter returns a fresh copy and the
 * setter copies the incoming array, so contents change only through the Add and Remove methods.
 * Removal by id deletes the first match and does nothing when none matches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace AhpCtrl.Document.json
{
    public class AhpDataNoFuzzy
    {
        private List<NoFuzzyExpert> _experts;
        private int _isFuzzy;

        public int isFuzzy { get => _isFuzzy; set => _isFuzzy = value; }
        /// <summary>
        /// ToArray copies, so editing the returned array leaves the stored experts unchanged; the
        /// setter builds a new list from the given array, and a null array throws.
        /// </summary>
        public NoFuzzyExpert[] experts { get => _experts.ToArray(); set => _experts = new List<NoFuzzyExpert>(value); }

        /// <summary>
        /// expert_num only sets the list's starting capacity, not its length: new AhpDataNoFuzzy(3)
        /// starts with zero experts, and a negative value throws.
        /// </summary>
        public AhpDataNoFuzzy(int expert_num)
        {
            this.isFuzzy = 0;
            _experts = new List<NoFuzzyExpert>(expert_num);
        }

        public void AddExpert(NoFuzzyExpert expert)
        {
            _experts.Add(expert);
        }

        public void RemoveExpertByIndex(int index)
        {
            _experts.RemoveAt(index);
        }
        /// <summary>
        /// Scans from the front and removes only the first expert whose expert_id equals id; with
        /// no match the list is left as it is.
        /// </summary>
        public void RemoveExpertByID(long id)
        {
            for(int i = 0;i < _experts.Count; i++)
            {
                if(_experts[i].expert_id== id)
                {
                    if (i < _experts.Count)
                    { 
                        _experts.RemoveAt(i);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// The fields are private, so the JSON carries only the public properties isFuzzy and
        /// experts.
        /// </summary>
        public string GetJsonString()
        {
            return JsonConvert.SerializeObject(this);
        }
        /// <summary>
        /// File.CreateText creates the file or overwrites it, so an existing file at that path is
        /// replaced.
        /// </summary>
        public void Write(string filepathname)
        {
            string output = JsonConvert.SerializeObject(this);
            using (TextWriter tw = File.CreateText(filepathname))
            {
                tw.Write(output);
                tw.Close();
            }
        }
        /// <summary>
        /// Reads the whole file and deserializes it into this type; JSON text of null gives null
        /// through the as cast.
        /// </summary>
        public static AhpDataNoFuzzy Read(string filepathname)
        {
            string json;
            using (TextReader tr = new StreamReader(filepathname))
            {
                json = tr.ReadToEnd();           
                tr.Close();
            }
            return JsonConvert.DeserializeObject(json, typeof(AhpDataNoFuzzy)) as AhpDataNoFuzzy;
        }
    }
    /// <summary>
    /// Holds one expert's matrices, and each matrix can be removed by its upper_id.
    /// </summary>
    public class FuzzyExpert
    {
        private long _expert_id;
        private List<FuzzyMatrix> _matrixes;

        public long expert_id { get => _expert_id; set => _expert_id = value; }
        public FuzzyMatrix[] matrixes { get => _matrixes.ToArray(); set => _matrixes = new List<FuzzyMatrix>(value); }

        public FuzzyExpert(long expert_id, int matrix_number)
        {
            this.expert_id = expert_id;
            _matrixes = new List<FuzzyMatrix>(matrix_number);
        }

        public void AddMatrix(FuzzyMatrix matrix)
        {
            _matrixes.Add(matrix);
        }

        public void RemoveMatrixByIndex(int index)
        {
            _matrixes.RemoveAt(index);
        }
        /// <summary>
        /// Removes only the first matrix with this upper_id; no match changes nothing.
        /// </summary>
        public void RemoveMatrixByID(long id)
        {
            for(int i = 0; i < _matrixes.Count; i++)
            {
                if(_matrixes[i].upper_id == id)
                {
                    if (i < _matrixes.Count)
                    { 
                        _matrixes.RemoveAt(i);
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Holds an upper id, the lower ids beneath it and the relatives between pairs of ids, each
    /// list copied in and out like the other classes' lists.
    /// </summary>
    public class FuzzyMatrix
    {
        private long _upper_id;
        private List<long> _lower_ids;
        private List<FuzzyRelative> _relatives;


        public long upper_id { get => _upper_id; set => _upper_id = value; }
        public long[] lower_ids { get => _lower_ids.ToArray(); set => _lower_ids = new List<long>(value); }
        public FuzzyRelative[] relatives { get => _relatives.ToArray(); set => _relatives = new List<FuzzyRelative>(value); }

        /// <summary>
        /// Both counts are starting capacities only, so a new matrix has no lower ids and no
        /// relatives.
        /// </summary>
        public FuzzyMatrix(long upper_id, int lower_ids_count, int relative_count)
        {
            this.upper_id = upper_id;
            _lower_ids = new List<long>(lower_ids_count);
            _relatives = new List<FuzzyRelative>(relative_count);
        }

        public void AddLowerIds(long id)
        {
            _lower_ids.Add(id);
        }

        public void RemoveLowerIdsByIndex(int index)
        {
            _lower_ids.RemoveAt(index);
        }
        public void RemoveLowerIdsByID(long id)
        {
            for(int i=0; i < _lower_ids.Count; i++)
            {
                if(_lower_ids[i]== id)
                {
                    if (i < _lower_ids.Count)
                    { 
                        _lower_ids.RemoveAt(i);
                        return;
                    }
                }
            }
        } 
        /// <summary>
        /// Wraps the two ids and the values l, m and u in a new FuzzyRelative without checking
        /// whether that pair already exists.
        /// </summary>
        public void AddRelative(long id1, long id2, double l, double m, double u)
        {
            FuzzyRelative relative = new FuzzyRelative(id1, id2, l, m, u);
            _relatives.Add(relative);
        }
        public void RemoveRelativeByIndex(int index)
        {
            _relatives.RemoveAt(index);
        }
        /// <summary>
        /// Matches id1 and id2 in their order, so the pair (2, 5) does not remove a relative stored
        /// as (5, 2), and only the first match is removed.
        /// </summary>
        public void RemoveRelativeById1Id2(long id1, long id2)
        {
            for(int i=0; i < _relatives.Count; i++)
            {
                if (_relatives[i].id1 == id1)
                {
                    if (_relatives[i].id2 == id2)
                    {
                        if (i < _relatives.Count)
                        { 
                            _relatives.RemoveAt(i);
                            return;
                        }
                    }
                }
            }
        }
    }
}
