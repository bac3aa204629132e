/*
 * Holds the in-memory state of one document: three layer lists, the judgement matrices, the expert
 * list for group decisions, display colours and font, password state and the file path. Most
 * members are plain fields behind properties, and a few setters also keep linked fields in step.
 * NewDoc and CleanInnerDataForNew reset this state for a fresh document, and OpenFile picks a
 * loader from the file's detected type. Saved is derived from filePath, so it reads true only
 * after something assigns a path.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using Common;
namespace AhpCtrl.Document
{
	public partial class Doc
	{
		/// <summary>
		/// Starts at -1, but the constructor always overwrites it with its license argument.
		/// </summary>
		private int license = -1;

		private bool readonlyFlag = false;
		private bool encrypted = false;
		private string encryptedPwd = "";
		private string filePath = null;
		private int saveFormat = 2;
		private int defMaxExpertNumber = 3;

		private bool dirty = false;
		/// <summary>
		/// Set through ModelChangedMatrixHasnot, which also raises the eme flag below when this one
		/// becomes true. Only NewDoc and CleanInnerDataForNew lower both flags together.
		/// </summary>
		private bool modelChangedMatrixHasnot = false;
		private bool emeModelChangedMatrixHasnot = false;
		private ArrayList topLay = null;
		private ArrayList middleLay = null;
		private ArrayList middleLayTemp = null;
		
		private ArrayList bottomLay = null;
        private JudgementMatrixs matrixs = null;
        private JudgementMatrixs tempMatrixs = null;
        private JudgementMatrixs emeMatrixs = null;

		private bool isGroupDecision = false;
		private ArrayList expertsArr = null;
		/// <summary>
		/// -1 means no expert is selected. NewDoc and CleanInnerDataForNew set it back to -1
		/// whenever they clear the expert list.
		/// </summary>
		private int expertIndex = -1;
		private ArrayList emeExperts = null;
		/// <summary>
		/// This default of 5 never survives construction, because the constructor replaces it with
		/// its maxExpertNumber argument.
		/// </summary>
		private int maxExpertNumber = 5;

        private String sendToEmail = "";
        private String bkgndTxt = "";
		private String emeGUID = "";
		private String guid = "";

        private bool isFuzzy = false;

		private ConnLineEnd connectionLineType;
		/// <summary>
		/// This default matches the default branch of the LineEndArrayType setter, so it agrees
		/// with what that setter would pick for an unmapped value.
		/// </summary>
		private ConnectionEnd connEnd = ConnectionEnd.ArrayShapeTo;

		private Color topColor = Color.FromArgb(217, 150, 148);
		private Color midColor = Color.FromArgb(118, 146, 60);
		private Color bottomColor = Color.FromArgb(56, 96, 146);

		private Color topTextColor = Color.FromArgb(0, 0, 0);
		private Color midTextColor = Color.FromArgb(0, 0, 0);
		private Color bottomTextColor = Color.FromArgb(0, 0, 0);

		private Color textColor = Color.Black;
		/// <summary>
		/// The document owns this font. The FontText setter disposes it before storing a
		/// replacement.
		/// </summary>
		private Font fontText = new Font("Sitka Text", 10.5f);
		
		public int License
		{
			get
			{
				return this.license;
			}
			set
			{
				this.license = value;
			}
		}

        public String EMESendToEmail {
            get {
                return this.sendToEmail;
            }
        }
        public String EMEBkgndTxt {
            get {
                return this.bkgndTxt;
            }
        }
		public String EMEGUID {
			get {
				return this.emeGUID;
			}
		}
        public String GUID {
            get {
                return this.guid;
            }
            set {
                this.guid = value;
            }
        }
		public bool IsFuzzy {
			get {
				return this.isFuzzy;
			}
			set {
				this.isFuzzy = value;
			}
		}
		public ConnLineEnd LineEndArrayType
		{
			get
			{
				return this.connectionLineType;
			}
			// Stores the chosen value and maps it to the matching graph ConnectionEnd. For
			// example, ArrayFrom gives ArrayShapeFrom, and any value not listed falls back to
			// ArrayShapeTo.
			set
			{
				this.connectionLineType = value;
                switch (this.connectionLineType)
                {
                    case ConnLineEnd.ArrayNone:
                    this.connEnd = ConnectionEnd.ArrayNone;
                    break;

                    case ConnLineEnd.ArrayTo:
                    this.connEnd = ConnectionEnd.ArrayShapeTo;
                    break;

                    case ConnLineEnd.ArrayFrom:
                    this.connEnd = ConnectionEnd.ArrayShapeFrom;
                    break;
                    default:
                    this.connEnd = ConnectionEnd.ArrayShapeTo;
                    break;
                }
			}
		}
		public bool IsGroupDecision
		{
			get
			{
				return this.isGroupDecision;
			}
			set
			{
				this.isGroupDecision = value;
			}
		}

		/// <summary>
		/// Reads Count directly. This works from construction on, because the constructor always
		/// creates expertsArr.
		/// </summary>
		public int ExpertNumber
		{
			get
			{
				return this.expertsArr.Count;
			}
		}
		public ArrayList Experts
		{
			get
			{
				return this.expertsArr;
			}
		}
		public int CurrentExpertIndex
		{
			get
			{
				return this.expertIndex;
			}
			set
			{
				this.expertIndex=value;
			}
		}
		public int MaxExpertNumber
		{
			get
			{
				return this.maxExpertNumber;
			}
			set
			{
				this.maxExpertNumber = value;
			}
		}
		public Doc(int maxExpertNumber, int license)
		{
			// An initial capacity of 6 is only a sizing hint. The ArrayList grows if more experts
			// are added, and MaxExpertNumber is not enforced here.
			this.expertsArr = new ArrayList(6);
			this.filePath = null;
			this.maxExpertNumber = maxExpertNumber;
			this.license = license;
		}
		public Color TopColor
		{
			get
			{
				return this.topColor;
			}
			set
			{
				this.topColor = value;
			}
		}
		public Color MidColor
		{
			get
			{
				return this.midColor;
			}
			set
			{
				this.midColor = value;
			}
		}
		public Color BottomColor
		{
			get
			{
				return this.bottomColor;
			}
			set
			{
				this.bottomColor = value;
			}
		}
		public Color TopTextColor
		{
			get
			{
				return this.topTextColor;
			}
			set
			{
				this.topTextColor = value;
			}
		}
		public Color MidTextColor
		{
			get
			{
				return this.midTextColor;
			}
			set
			{
				this.midTextColor = value;
			}
		}
		public Color BottomTextColor
		{
			get
			{
				return this.bottomTextColor;
			}
			set
			{
				this.bottomTextColor = value;
			}
		}
		public Color TextColor
		{
			get
			{
				return this.textColor;
			}
			set
			{
				this.textColor = value;
			}
		}
		public Font FontText
		{
			get
			{
				return this.fontText;
			}
			// The old font is disposed before the new one is stored. Any code still holding the
			// previous FontText value must not draw with it afterwards.
			set
			{
				if (null != this.fontText)
				{
					this.fontText.Dispose();
				}
				this.fontText = value;
			}
		}
        public ArrayList TopLay
        {
            get
            {
                return this.topLay;
            }
            // A null assignment is ignored and the old list is kept, so this property cannot reset
            // the layer to null. The other three layer setters below follow the same rule.
            set
            {
                if (null != value)
                {
                    this.topLay = value;
                }
            }
        }
        public ArrayList MiddleLay
        {
            get
            {
                return this.middleLay;
            }
            set
            {
                if (null != value)
                {
                    this.middleLay = value;
                }
            }
        }
        public ArrayList MiddleLayTemp
        {
            get
            {
                return this.middleLayTemp;
            }
            set
            {
                if (null != value)
                {
                    this.middleLayTemp = value;
                }
            }
        }
        public ArrayList BottomLay
        {
            get
            {
                return this.bottomLay;
            }
            set
            {
                if (null != value)
                {
                    this.bottomLay = value;
                }
            }
        }
		public JudgementMatrixs Matrixs
		{
			get
			{
				return this.matrixs;
			}
			set
			{
				this.matrixs = value;
			}
		}
        public JudgementMatrixs TempMatrixs
        {
            get
            {
                return this.tempMatrixs;
            }
            set
            {
                this.tempMatrixs = value;
            }
        }

		public bool ModelChangedMatrixHasnot
		{
			get
			{
				return this.modelChangedMatrixHasnot;
			}
			// Setting true also raises emeModelChangedMatrixHasnot. Setting false leaves that flag
			// as it was, so the eme flag stays raised until a reset clears it.
			set
			{
                this.modelChangedMatrixHasnot = value;
                if (this.modelChangedMatrixHasnot)
                {
                    this.emeModelChangedMatrixHasnot = true;
                }
			}
		}
		public bool Dirty
		{
			get
			{
				return this.dirty;
			}
			set
			{
				this.dirty = value;
			}
		}
		public bool Readonly
		{
			get
			{
				return this.readonlyFlag;
			}
			set
			{
				this.readonlyFlag = value;
			}
		}
		public bool Encrypted
		{
			get
			{
				return this.encrypted;
			}
			set
			{
				this.encrypted = value;
			}
		}
		/// <summary>
		/// True only when filePath is non-null. The constructor, NewDoc and CleanInnerDataForNew
		/// all set it to null, so a fresh document reads false.
		/// </summary>
		public bool Saved
		{
			get
			{
				if (null == this.filePath)
				{
					return false;
				}
				return true;
			}
		}

		public string FilePathname
		{
			get
			{
				return this.filePath;
			}
		}
		/// <summary>
		/// Stores the AStr.GetFixedStr form of the password and marks the document encrypted. If
		/// that call throws, the method returns false and the earlier password state is left
		/// unchanged.
		/// </summary>
		public bool SetPassword(string str)
		{
			bool ret = false;
			try
			{
				string str2 = AStr.GetFixedStr(str);
				this.encryptedPwd = str2;
				this.encrypted = true;
				ret = true;
			}
			catch
			{
				ret = false;
			}
			return ret;
		}
		/// <summary>
		/// Passes the input through the same AStr.GetFixedStr call that SetPassword uses, then
		/// compares it with the stored value. It returns false on a mismatch or on any exception.
		/// </summary>
		public bool VerifyPassword(string str)
		{
			bool ret = false;
			try
			{
				string str2 = AStr.GetFixedStr(str);
				if (!this.encryptedPwd.Equals(str2))
				{
					return ret;
				}
				ret = true;
			}
			catch
			{
				ret = false;
			}
			return ret;
		}
		/// <summary>
		/// Compares against a caller-supplied value instead of the stored one, so encryptedStr must
		/// already be in GetFixedStr form. If encryptedStr is null, the Equals call throws and the
		/// catch returns false.
		/// </summary>
		public bool VerifyPassword(string str, string encryptedStr)
		{
			bool ret = false;
			try
			{
				str = AStr.GetFixedStr(str);
				if (!encryptedStr.Equals(str))
				{
					return ret;
				}
				ret = true;
			}
			catch
			{
				ret = false;
			}
			return ret;
		}
		/// <summary>
		/// Gives the document a fresh GUID and clears the path, matrices, experts and password. It
		/// does not touch dirty, the layer lists or the graph control.
		/// </summary>
		public void NewDoc()
		{
			this.filePath = null;
			this.guid = Guid.NewGuid().ToString();

			this.modelChangedMatrixHasnot = false;
			this.emeModelChangedMatrixHasnot = false;

            this.emeMatrixs = null;
			this.matrixs = null;

			if (null != this.expertsArr)
			{
				this.expertsArr.Clear();
			}

            if (null != this.emeExperts)
            {
                this.emeExperts.Clear();
            }

			this.expertIndex = -1;

			this.encrypted = false;
			this.encryptedPwd = "";
		}
		public string GetPwdOfFile(string filepathname)
		{
			return null;
		}
        public void OpenFile(string filepathname, GraphControl graph, bool isEMEOpen = false) {
			// Gets the extension, then FileOpFactory returns a type key that is cast to string.
			// That key, not the raw extension, decides which loader runs.
			string str = FilePathLayer.GetExtension(filepathname, Constants.KEY_AND_TEXT_ENCRYPTED);
			str = (string) FileOpFactory.GetInstance(filepathname, str);
			// The plain-text loader takes no isEMEOpen argument, so the flag only matters for XML
			// files, encrypted or not.
			if (str.Equals(Constants.KEY_AND_TEXT)) {
				this.OpenFileTxt(filepathname, graph);
				return;
			}
			if (str.Equals(Constants.KEY_AND_XML) || str.Equals(Constants.KEY_AND_XML_ENCRYPTED)) {
                this.OpenFileXml(filepathname, graph, isEMEOpen);
				return;
			}
			// Any type key other than the text and XML keys ends here in an exception carrying the
			// unknown-file message constant.
			throw new Exception(Constants.KEY_AND_UNKNOWN_SAVED_FILE);
		}
		/// <summary>
		/// Clears the graph diagram first, then resets dirty, the path, both change flags, the
		/// matrices and the experts. Unlike NewDoc, it keeps the GUID and the password state.
		/// </summary>
		public void CleanInnerDataForNew(GraphControl graph)
		{
            graph.NewDiagram(false);
			this.dirty = false;
			this.filePath = null;
			this.modelChangedMatrixHasnot = false;
			this.emeModelChangedMatrixHasnot = false;
            if (this.emeMatrixs != null)
            {
                this.emeMatrixs = null;
            }
			if (this.matrixs != null)
			{
				this.matrixs = null;
			}
			if (this.expertsArr != null)
			{
				this.expertsArr.Clear();
			}
            if (this.emeExperts != null)
            {
                this.emeExperts.Clear();
            }
			this.expertIndex = -1;
		}
	}
}
