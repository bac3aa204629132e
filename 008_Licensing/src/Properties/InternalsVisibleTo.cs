using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("FuzzyEvaluationUi")]
[assembly: InternalsVisibleTo("Tests")]
