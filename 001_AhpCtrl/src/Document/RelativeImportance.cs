/*
 * Records one pairwise judgment between two shapes named by ShapeID1 and ShapeID2. The judgment is
 * held as an integer Relative with LowerRelative and UpperRelative bounds, as three string
 * counterparts with the IsDirectValue flag, or as a free-form RelativeNoType string set by the
 * third constructor. The integer property setters reject values outside -9..9, but the
 * constructors write the fields directly without that check.
 */
namespace AhpCtrl.Document
{
  public class RelativeImportance
  {
    public long ShapeID1;
    public long ShapeID2;
    /// <summary>
    /// The integer judgments start at -1 in the parameterless and string constructors; the other
    /// constructor takes them from its arguments.
    /// </summary>
    private int relative;
    private int lowerRelative;
    private int upperRelative;
    private bool isDirectValue;
    /// <summary>
    /// Each of the three strings starts as the looked-up text for id 85332, unless a constructor
    /// argument replaces it.
    /// </summary>
    private string relativeValueDirect;
    private string lowerRelativeValueDirect;
    private string upperRelativeValueDirect;
    private string relativeNoType;
    /// <summary>
    /// This flag is only stored and returned; no setter in this class checks it before writing.
    /// </summary>
    private bool isReadonly;

    public bool IsReadonly
    {
      get
      {
        return this.isReadonly;
      }
      set
      {
        this.isReadonly = value;
      }
    }

    public RelativeImportance()
    {
      this.relative = -1;
      this.lowerRelative = -1;
      this.upperRelative = -1;
      this.relativeValueDirect = RelativeImportance.GetString(85332);
      this.lowerRelativeValueDirect = RelativeImportance.GetString(85332);
      this.upperRelativeValueDirect = RelativeImportance.GetString(85332);
      this.relativeNoType = "";
    }

    /// <summary>
    /// Because of the optional arguments, new RelativeImportance(1, 2, 3) gives Relative 3, both
    /// bounds -1, IsDirectValue false, RelativeValueDirect "1" and IsReadonly false, while both
    /// bound strings keep the looked-up default.
    /// </summary>
    public RelativeImportance(long id1, long id2, int relative, bool isDirectValue = false, string relativeValueDirect = "1", int lowerRelative = -1, int upperRelative = -1, bool isReadonly = false)
    {
      this.lowerRelativeValueDirect = RelativeImportance.GetString(85332);
      this.upperRelative = -1;
      this.ShapeID1 = id1;
      this.ShapeID2 = id2;
      this.upperRelativeValueDirect = RelativeImportance.GetString(85332);
      // This replaces the -1 written above, and the same happens to lowerRelative a few lines
      // below.
      this.upperRelative = upperRelative;
      this.relativeValueDirect = RelativeImportance.GetString(85332);
      this.lowerRelative = -1;
      this.lowerRelative = lowerRelative;
      this.relative = relative;
      this.relativeNoType = "";
      this.isDirectValue = isDirectValue;
      this.relativeValueDirect = relativeValueDirect;
      this.isReadonly = isReadonly;
    }

    /// <summary>
    /// Only the free-form text is filled here, so every integer stays -1 and IsDirectValue and
    /// IsReadonly stay false.
    /// </summary>
    public RelativeImportance(long id1, long id2, string relativeNoType)
    {
      this.relativeValueDirect = RelativeImportance.GetString(85332);
      this.lowerRelativeValueDirect = RelativeImportance.GetString(85332);
      this.upperRelativeValueDirect = RelativeImportance.GetString(85332);
      this.upperRelative = -1;
      this.ShapeID1 = id1;
      this.ShapeID2 = id2;
      this.relative = -1;
      this.lowerRelative = -1;
      this.relativeNoType = relativeNoType;
    }

    public int Relative
    {
      get
      {
        return this.relative;
      }
      set
      {
        // The range is inclusive, so -9 and 9 pass while -10 or 10 throws with the looked-up
        // message for id 125050. The same check guards both bounds.
        if (value < -9 || value > 9)
          throw new System.Exception(RelativeImportance.GetString(125050));
        this.relative = value;
      }
    }

    public int LowerRelative
    {
      get
      {
        return this.lowerRelative;
      }
      set
      {
        if (value < -9 || value > 9)
          throw new System.Exception(RelativeImportance.GetString(125050));
        this.lowerRelative = value;
      }
    }

    public int UpperRelative
    {
      get
      {
        return this.upperRelative;
      }
      set
      {
        if (value < -9 || value > 9)
          throw new System.Exception(RelativeImportance.GetString(125050));
        this.upperRelative = value;
      }
    }

    public bool IsDirectValue
    {
      get
      {
        return this.isDirectValue;
      }
      set
      {
        this.isDirectValue = value;
      }
    }

    public string RelativeValueDirect
    {
      get
      {
        return this.relativeValueDirect;
      }
      set
      {
        this.relativeValueDirect = value;
      }
    }

    public string LowerRelativeValueDirect
    {
      get
      {
        return this.lowerRelativeValueDirect;
      }
      set
      {
        this.lowerRelativeValueDirect = value;
      }
    }

    public string UpperRelativeValueDirect
    {
      get
      {
        return this.upperRelativeValueDirect;
      }
      set
      {
        this.upperRelativeValueDirect = value;
      }
    }

    public string RelativeNoType
    {
      get
      {
        return this.relativeNoType;
      }
      set
      {
        this.relativeNoType = value;
      }
    }

    /// <summary>
    /// Returns the text that the static lookup yields for the given id, cast to string. Every
    /// default string and exception message in this class comes through here.
    /// </summary>
    private static string GetString(int id)
    {
      return (string) UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(id);
    }
  }
}
