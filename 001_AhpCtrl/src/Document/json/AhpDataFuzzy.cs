using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AhpCtrl.Document.json
{
    /// <summary>Класс данных для МАИ (fuzzy).</summary>
    /// Представляет собой всю необходимую информацию, чтобы в будущем
    /// можно было загужать проектом через файл.
    /// Может преобразовываться в JSON-строку Так же атрибутами.
    public class AhpDataFuzzy
    {
        //!!!isFuzzy надо ставить раньше ВСЕХ массивов! Чтобы парсер знал! По идее..
        /// <summary>Нечеткие ли данные? (1 или 0)</summary>
        public int isFuzzy { get; set; }
        /// <summary>Экспертные группы, который зашли в проект.</summary>
        private List<FuzzyExpert> experts_mass;
        public FuzzyExpert[] experts
        {
            get { return experts_mass.ToArray(); }
            set { experts_mass = new List<FuzzyExpert>(value); }
        }

        /// <summary>Конструктор. На вход получает размерность.</summary>
        public AhpDataFuzzy(int expert_num) 
        {
            experts_mass = new List<FuzzyExpert>(expert_num);
            this.isFuzzy = 1;
        }


        /// <summary>Добавить экспертную группу в проект. </summary>        
        /// <param name="expert">Экспертная группа.</param>
        /// <remarks>Пользоваться не рекомендуется!</remarks>
        public void AddExpert(FuzzyExpert expert) { experts_mass.Add(expert); }


        /// <summary>Удалить экспертную группу из проекта по индексу.</summary>        
        /// <param name="index">Экспертная группа в списке под этим индеком, будет удалена.</param>
        public void RemoveExpertByIndex(int index) { experts_mass.RemoveAt(index); }

        /// <summary>Удалить экспертную группу из проекта по ID.</summary>        
        /// <param name="id">Экспертная группа с таким ID, будет удалена.</param>
        public void RemoveExpertByID(long id) 
        {
            for (int i = 0; i < experts_mass.Count; i++)
            {
                if (experts_mass[i].expert_id == id)
                { experts_mass.RemoveAt(i); break; }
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
        public static AhpDataFuzzy Read(string filepathname)
        {
            StreamReader SR = new StreamReader(filepathname);
            string jsonstring = SR.ReadToEnd();
            SR.Close();
            return JsonConvert.DeserializeObject(jsonstring, 
                typeof(AhpDataFuzzy)) as AhpDataFuzzy;
        }
    }
}
