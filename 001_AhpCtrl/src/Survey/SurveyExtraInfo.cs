/*
 * Pairs a name with an integer width, both set by the constructor and writable later.
 */
namespace AhpCtrl.Survey
{
    public class SurveyExtraInfo
    {
        public string Name { get; set; }

        public int Width { get; set; }

        public SurveyExtraInfo(string name, int width)
        {
            Name = name;
            Width = width;
        }
    }
}
