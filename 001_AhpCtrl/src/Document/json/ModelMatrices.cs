using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AhpCtrl.Document.json
{
    /// <summary>Хранит все матрицы по N-мерной )) модели.</summary>
    /// <remarks>Предназначен для вывода в JSON или запись в файл.</remarks>
    public class ModelMatrices
    {
        //Все матрицы
        private List<NoFuzzyMatrix> mtrxs; //Для работы
        /// <summary>Все матрицы модели.</summary>
        public NoFuzzyMatrix[] matrixes //Для вывода
        {
            get { return mtrxs.ToArray(); }
            set { mtrxs = new List<NoFuzzyMatrix>(value); }
        }
        
        /// <summary>Конструктор. На вход получает размерность.</summary>
        /// <param name="matrix_number">Количество матриц</param>
        public ModelMatrices(int matrix_number)
        { this.mtrxs = new List<NoFuzzyMatrix>(matrix_number); }

        /// <summary>Добавить матрицу. (не рекомендуется)</summary>        
        /// <param name="matrix">Матрица.</param>
        public void AddMatrix(NoFuzzyMatrix matrix) 
        { mtrxs.Add(matrix); }


        /// <summary>Удалить матрицу.</summary>        
        /// <param name="index">Индекс матрицы, которую необходимо удалить.</param>
        public void RemoveMatrixByIndex(int index) { mtrxs.RemoveAt(index); }

        /// <summary>Удалить матрицу.</summary>        
        /// <param name="id">ID (верхний) матрицы, которую необходимо удалить.</param>
        public void RemoveMatrixByID(long id) 
        {
            for (int i = 0; i < mtrxs.Count; i++)
            {
                if (mtrxs[i].upper_id == id)
                { mtrxs.RemoveAt(i); break; }
            }
        }

        /// <summary>Возвращает JSON-строку с данными.</summary>        
        /// <returns>JSON-строка.</returns>
        public string GetJsonString()
        { return JsonConvert.SerializeObject(this); }


        /// <summary>Записывает JSON-строку в файл.</summary>        
        /// <param name="filepathname">Путь и имя файла. (Будет перезаписан, если уже существует)</param>
        public void Write(string filepathname)
        {
            string jsonstring = JsonConvert.SerializeObject(this);
            TextWriter writer = File.CreateText(filepathname);
            writer.Write(jsonstring);
            writer.Close();
        }

        
        /// <summary>Считывает JSON-строку из файла и возвращает на ее основе новый object.</summary>        
        /// <param name="filepathname">Путь и имя файла.</param>
        public static ModelMatrices Read(string filepathname)
        {
            StreamReader SR = new StreamReader(filepathname);
            string jsonstring = SR.ReadToEnd();
            SR.Close();
            return JsonConvert.DeserializeObject(jsonstring, 
                typeof(ModelMatrices)) as ModelMatrices;
        }
    }
}
