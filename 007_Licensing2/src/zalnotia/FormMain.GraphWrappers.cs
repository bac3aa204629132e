/*
 * Gives the main form a set of static one-call helpers. Most take their target, and sometimes the
 * value, as object, cast it to a concrete WinForms, DotNetBar, Netron graph, XML or
 * evaluation-model type, and then set one property, read one member, subscribe one handler or
 * invoke one method. Because the parameters are object, a wrong argument type shows up only at run
 * time as InvalidCastException, and a null target shows up as NullReferenceException at the member
 * access. NoInlining stops the JIT from inlining these calls, so each stays a separate call. None
 * of the helpers reads or writes a field, so any required order, such as MoveNext before Current
 * or CreateCells before AddGridRow, is up to the caller.
 */
namespace zalnotia
{
    public partial class FormMain : global::DevComponents.DotNetBar.Metro.MetroAppForm
    {
        /// <summary>
        /// The target must be a Netron GraphControl or the cast throws before the property is
        /// touched; the same cast rule applies to every graph helper in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphRestrictToCanvas(object target, bool value)
        {
            ((Netron.GraphLib.UI.GraphControl)target).RestrictToCanvas = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphShowAutomataController(object target, bool value)
        {
            ((Netron.GraphLib.UI.GraphControl)target).ShowAutomataController = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphShowGrid(object target, bool value)
        {
            ((Netron.GraphLib.UI.GraphControl)target).ShowGrid = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphSnap(object target, bool value)
        {
            ((Netron.GraphLib.UI.GraphControl)target).Snap = value;
        }
        /// <summary>
        /// The zoom factor is passed through with no range check here, so zero or negative values
        /// reach the control exactly as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphZoom(object target, float value)
        {
            ((Netron.GraphLib.UI.GraphControl)target).Zoom = value;
        }
        /// <summary>
        /// With AutoScaleMode set to Font, these dimensions are the baseline the form compares with
        /// the current font's size; a baseline of (6, 13) against a measured (7, 15) scales widths
        /// by 7/6 and heights by 15/13. Any ContainerControl is accepted, not only forms.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object target, global::System.Drawing.SizeF value)
        {
            ((global::System.Windows.Forms.ContainerControl)target).AutoScaleDimensions = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object target, global::System.Windows.Forms.AutoScaleMode value)
        {
            ((global::System.Windows.Forms.ContainerControl)target).AutoScaleMode = value;
        }
        /// <summary>
        /// ClientSize excludes borders and the title bar, so the form's outer Size ends up larger
        /// than this value by the non-client area.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object target, global::System.Drawing.Size value)
        {
            ((global::System.Windows.Forms.Form)target).ClientSize = value;
        }
        /// <summary>
        /// Returns the live ControlCollection boxed as object; the caller must cast it back, and
        /// adding to or removing from it changes the control's children directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object target)
        {
            return ((global::System.Windows.Forms.Control)target).Controls;
        }
        /// <summary>
        /// The key must be a string: a non-string value throws InvalidCastException inside the try,
        /// and that exception is not caught here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupResource(object target, object value)
        {
            // Only MissingManifestResourceException is turned into null; a null key makes
            // GetObject throw ArgumentNullException, which propagates like any other failure.
            try
            {
                // If a resource set exists but has no entry for the key, GetObject itself returns
                // null, so callers get null both for an unknown key and for the caught case.
                return ((global::System.Resources.ResourceManager)target).GetObject((string)value);
            }
            catch (global::System.Resources.MissingManifestResourceException)
            {
                return null; // the form's .resx is not in the repository: no icon
            }
        }
        /// <summary>
        /// Pairs with LookupResource: a null from there passes the cast as a null Icon, while an
        /// object of any other type throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object target, object value)
        {
            ((global::System.Windows.Forms.Form)target).Icon = (System.Drawing.Icon)value;
        }
        /// <summary>
        /// A non-string value throws InvalidCastException; null passes the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName2(object target, object value)
        {
            ((global::System.Windows.Forms.Control)target).Name = (string)value;
        }
        /// <summary>
        /// StartPosition is applied when the form is first shown, so setting it on a form that is
        /// already visible does not move it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object target, global::System.Windows.Forms.FormStartPosition value)
        {
            ((global::System.Windows.Forms.Form)target).StartPosition = value;
        }
        /// <summary>
        /// Each call adds one more subscription, so passing the same delegate twice runs it twice
        /// per closing; the value must be a FormClosingEventHandler, not a plain EventHandler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object target, object value)
        {
            ((global::System.Windows.Forms.Form)target).FormClosing += (global::System.Windows.Forms.FormClosingEventHandler)value;
        }
        /// <summary>
        /// Load is raised once, before the form is first shown, so the handler must be attached
        /// before Show or ShowDialog for it to run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object target, object value)
        {
            ((global::System.Windows.Forms.Form)target).Load += (global::System.EventHandler)value;
        }
        /// <summary>
        /// Passing true makes ResumeLayout perform at once any layout queued since SuspendLayout;
        /// false only lifts the suspension and leaves layout for a later pass such as
        /// PerformControlLayout. Each resume must balance an earlier SuspendLayout on the same
        /// control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool value)
        {
            ((global::System.Windows.Forms.Control)target).ResumeLayout(value);
        }
        /// <summary>
        /// Forces a layout pass now, whether or not any layout is pending.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target)
        {
            ((global::System.Windows.Forms.Control)target).PerformLayout();
        }
        /// <summary>
        /// The cast requires a DotNetBar DockSite, so a plain Control passed here throws
        /// InvalidCastException even though the call looks the same as the Control variant.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeDockSiteLayout(object target, bool value)
        {
            ((global::DevComponents.DotNetBar.DockSite)target).ResumeLayout(value);
        }
        /// <summary>
        /// Ends a batch started by BeginInit on the same component; the component may defer
        /// applying its property values until this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object target)
        {
            ((global::System.ComponentModel.ISupportInitialize)target).EndInit();
        }
        /// <summary>
        /// Same pattern as the DockSite variant, but the target must be a DotNetBar Bar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeBarLayout(object target, bool value)
        {
            ((global::DevComponents.DotNetBar.Bar)target).ResumeLayout(value);
        }
        /// <summary>
        /// Same pattern again; the target must be a DotNetBar TabControl.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeTabControlLayout(object target, bool value)
        {
            ((global::DevComponents.DotNetBar.TabControl)target).ResumeLayout(value);
        }
        /// <summary>
        /// Same effect as ResumeControlLayout; both accept any Control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlsLayout(object target, bool value)
        {
            ((global::System.Windows.Forms.Control)target).ResumeLayout(value);
        }
        /// <summary>
        /// Accepts any CollectionBase-derived collection; Clear removes every item and runs the
        /// collection's OnClear and OnClearComplete hooks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearCollection(object target)
        {
            ((global::System.Collections.CollectionBase)target).Clear();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonItemAutoCheckOnClick(object target, bool value)
        {
            ((global::DevComponents.DotNetBar.ButtonItem)target).AutoCheckOnClick = value;
        }
        /// <summary>
        /// Each call returns a newly generated random GUID; nothing here stores or reuses it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Guid CreateNewGuid()
        {
            return global::System.Guid.NewGuid();
        }
        /// <summary>
        /// A non-string value throws InvalidCastException; null passes the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonItemOptionGroup(object target, object value)
        {
            ((global::DevComponents.DotNetBar.ButtonItem)target).OptionGroup = (string)value;
        }
        /// <summary>
        /// Returns the name as object, so the caller casts it back to its string or other type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTesteeName(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.Testee)target).Name;
        }
        /// <summary>
        /// Returned as long, like GetShapeId, GetScoreId, GetExaminerScoreId and GetFceResultId, so
        /// these identifiers compare with one another without conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetTesteeId(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.Testee)target).ID;
        }
        /// <summary>
        /// Tag takes any object, for example a model object or a boxed id, and the item does not
        /// interpret it; whoever reads it back has to cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemTag(object target, object value)
        {
            ((global::DevComponents.DotNetBar.BaseItem)target).Tag = value;
        }
        /// <summary>
        /// The value must be an EventHandler; repeated calls with the same delegate add duplicate
        /// handlers that each run on a double-click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddItemDoubleClickHandler(object target, object value)
        {
            ((global::DevComponents.DotNetBar.BaseItem)target).DoubleClick += (global::System.EventHandler)value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonItemHotTrackingStyle(object target, global::DevComponents.DotNetBar.eHotTrackingStyle value)
        {
            ((global::DevComponents.DotNetBar.ButtonItem)target).HotTrackingStyle = value;
        }
        /// <summary>
        /// Returns the index at which the item was added, so later lookups by position through
        /// GetSubItemAt or SetItemPanelSelectedIndex must follow this same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddSubItem(object target, object value)
        {
            return ((global::DevComponents.DotNetBar.SubItemsCollection)target).Add((global::DevComponents.DotNetBar.BaseItem)value);
        }
        /// <summary>
        /// Refresh invalidates the control and its children and repaints them at once, instead of
        /// waiting for the next paint message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object target)
        {
            ((global::System.Windows.Forms.Control)target).Refresh();
        }
        /// <summary>
        /// Selection is by position, so the index has to match where AddSubItem placed the item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemPanelSelectedIndex(object target, int value)
        {
            ((global::DevComponents.DotNetBar.ItemPanelBase)target).SelectedIndex = value;
        }
        /// <summary>
        /// The item comes back boxed as object and must be cast to BaseItem or a subtype before
        /// use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSubItemAt(object target, int index)
        {
            return ((global::DevComponents.DotNetBar.SubItemsCollection)target)[index];
        }
        /// <summary>
        /// These helpers form a chain: GetOsVersion yields an OperatingSystem, GetOsPlatform and
        /// GetOsVersionInfo read from it, and GetVersionMajor and GetVersionMinor split the
        /// Version; for Windows 7, which reports 6.1, they return 6 and 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOsVersion()
        {
            return global::System.Environment.OSVersion;
        }
        /// <summary>
        /// The platform comes back as a PlatformID enum value, unboxed, so it can be compared
        /// directly, for example with Win32NT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.PlatformID GetOsPlatform(object target)
        {
            return ((global::System.OperatingSystem)target).Platform;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOsVersionInfo(object target)
        {
            return ((global::System.OperatingSystem)target).Version;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetVersionMajor(object target)
        {
            return ((global::System.Version)target).Major;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetVersionMinor(object target)
        {
            return ((global::System.Version)target).Minor;
        }
        /// <summary>
        /// The model helpers from here cover one level each: Testee (Name, ID, ExaminerScores),
        /// ExaminerScore (Name, ID, Scores) and Score (ID, Term), each with its own cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTesteeExaminerScores(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.Testee)target).ExaminerScores;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExaminerScoreName(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.ExaminerScore)target).Name;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetExaminerScoreId(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.ExaminerScore)target).ID;
        }
        /// <summary>
        /// Reading is left entirely to FCEModel.Read; this helper catches nothing, and a non-string
        /// path throws InvalidCastException before Read is reached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadModelFile(object path)
        {
            return global::FuzzyComprehensiveEvaluation.Model.FCEModel.Read((string)path);
        }
        /// <summary>
        /// String.Concat treats null elements as empty, so {"a", null, "b"} gives "ab"; a null
        /// array throws ArgumentNullException, and an argument that is not a string[] throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object parts)
        {
            return global::System.String.Concat((string[])parts);
        }
        /// <summary>
        /// Removes every row, so following it with CreateGridRowCells and AddGridRow rebuilds the
        /// grid from the start.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearGridRows(object target)
        {
            ((global::System.Windows.Forms.DataGridViewRowCollection)target).Clear();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExaminerScores(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.ExaminerScore)target).Scores;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetScoreId(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.Score)target).ID;
        }
        /// <summary>
        /// The WeightVector helpers read Text and, further down, Value; the LevelValue helpers do
        /// the same for their type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWeightVectorText(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.WeightVector)target).Text;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetScoreTerm(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.Score)target).Term;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLevelValueText(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.LevelValue)target).Text;
        }
        /// <summary>
        /// CreateCells builds one cell per column of the given DataGridView from its column
        /// templates, so it must run after the columns exist and before AddGridRow; a row that
        /// already belongs to a grid makes it throw InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CreateGridRowCells(object target, object value)
        {
            ((global::System.Windows.Forms.DataGridViewRow)target).CreateCells((global::System.Windows.Forms.DataGridView)value);
        }
        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so this sets the Tag of either
        /// one; any object, such as a boxed id, can be stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridBandTag(object target, object value)
        {
            ((global::System.Windows.Forms.DataGridViewBand)target).Tag = value;
        }
        /// <summary>
        /// Returns the index of the new row; the row must have its cells created first and cannot
        /// be added to a second grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddGridRow(object target, object value)
        {
            return ((global::System.Windows.Forms.DataGridViewRowCollection)target).Add((global::System.Windows.Forms.DataGridViewRow)value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetWeightVectorValue(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.WeightVector)target).Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetLevelValueValue(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.LevelValue)target).Value;
        }
        /// <summary>
        /// Selection walk: GetSelectedGridRows returns the collection, GetBaseCollectionCount gives
        /// its size and GetSelectedRowAt fetches each row; with two rows selected, the valid
        /// indices are 0 and 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedGridRows(object target)
        {
            return ((global::System.Windows.Forms.DataGridView)target).SelectedRows;
        }
        /// <summary>
        /// Accepts any WinForms BaseCollection, which includes the selected-row collection returned
        /// above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBaseCollectionCount(object target)
        {
            return ((global::System.Windows.Forms.BaseCollection)target).Count;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowAt(object target, int index)
        {
            return ((global::System.Windows.Forms.DataGridViewSelectedRowCollection)target)[index];
        }
        /// <summary>
        /// The FCEResult helpers read ID, Result, EvaVector and Name from one result object; the
        /// number comes back as an unboxed double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetFceResultId(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.FCEResult)target).ID;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFceResultValue(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.FCEResult)target).Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFceResultEvaVector(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.FCEResult)target).EvaVector;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridPanelSelectionGranularity(object target, global::DevComponents.DotNetBar.SuperGrid.SelectionGranularity value)
        {
            ((global::DevComponents.DotNetBar.SuperGrid.GridPanel)target).SelectionGranularity = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridPanelAutoExpandSetGroup(object target, bool value)
        {
            ((global::DevComponents.DotNetBar.SuperGrid.GridPanel)target).AutoExpandSetGroup = value;
        }
        /// <summary>
        /// Returns the container's row collection as object; ClearGridElements casts its argument
        /// to CustomCollection of GridElement, so a collection passed there must be of that type or
        /// derive from it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridContainerRows(object target)
        {
            return ((global::DevComponents.DotNetBar.SuperGrid.GridContainer)target).Rows;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearGridElements(object target)
        {
            ((global::DevComponents.DotNetBar.SuperGrid.Primitives.CustomCollection<global::DevComponents.DotNetBar.SuperGrid.GridElement>)target).Clear();
        }
        /// <summary>
        /// Looks up a column by its name through the collection's string indexer; a non-string name
        /// throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridColumnByName(object target, object name)
        {
            return ((global::DevComponents.DotNetBar.SuperGrid.GridColumnCollection)target)[(string)name];
        }
        /// <summary>
        /// Takes the column, typically the result of GetGridColumnByName, cast to GridColumn; a
        /// null passes the cast and goes to SetGroup unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyGridColumnGroup(object target, object value)
        {
            ((global::DevComponents.DotNetBar.SuperGrid.GridPanel)target).SetGroup((global::DevComponents.DotNetBar.SuperGrid.GridColumn)value);
        }
        /// <summary>
        /// Returns the container's cell style set; the VisualStyle setters further down work on the
        /// styles taken from it or from a single cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridContainerCellStyles(object target)
        {
            return ((global::DevComponents.DotNetBar.SuperGrid.GridContainer)target).CellStyles;
        }
        /// <summary>
        /// Color is a struct, so the known color comes back by value and changing the result does
        /// not affect Color.Blue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetBlueColor()
        {
            return global::System.Drawing.Color.Blue;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisualStyleTextColor(object target, global::System.Drawing.Color value)
        {
            ((global::DevComponents.DotNetBar.SuperGrid.Style.VisualStyle)target).TextColor = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisualStyleFont(object target, object value)
        {
            ((global::DevComponents.DotNetBar.SuperGrid.Style.VisualStyle)target).Font = (global::System.Drawing.Font)value;
        }
        /// <summary>
        /// Cells of one SuperGrid row; each cell's own styles come from GetGridCellStyles, so
        /// styles can be set per cell as well as per container.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRowCells(object target)
        {
            return ((global::DevComponents.DotNetBar.SuperGrid.GridRow)target).Cells;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridCellStyles(object target)
        {
            return ((global::DevComponents.DotNetBar.SuperGrid.GridCell)target).CellStyles;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFceResultName(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.FCEResult)target).Name;
        }
        /// <summary>
        /// The value must be a SuperGrid Background; a System.Drawing.Color or Brush passed here
        /// throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisualStyleBackground(object target, object value)
        {
            ((global::DevComponents.DotNetBar.SuperGrid.Style.VisualStyle)target).Background = (global::DevComponents.DotNetBar.SuperGrid.Style.Background)value;
        }
        /// <summary>
        /// Shape walk: GetGraphShapes returns the shape collection, GetCollectionEnumerator starts
        /// enumerating it, MoveEnumeratorNext advances and GetEnumeratorCurrent reads; each Current
        /// must follow a MoveNext that returned true, and changing the collection during the walk
        /// makes the next MoveNext throw InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGraphShapes(object target)
        {
            return ((global::Netron.GraphLib.UI.GraphControl)target).Shapes;
        }
        /// <summary>
        /// The new enumerator sits before the first element, so MoveEnumeratorNext must be called
        /// before any GetEnumeratorCurrent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object target)
        {
            return ((global::System.Collections.CollectionBase)target).GetEnumerator();
        }
        /// <summary>
        /// Reading Current before the first MoveNext, or after MoveNext has returned false, throws
        /// InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object target)
        {
            return ((global::System.Collections.IEnumerator)target).Current;
        }
        /// <summary>
        /// Returns the entity's Tag as stored, boxed as object, and the caller casts it to whatever
        /// was put there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEntityTag(object target)
        {
            return ((global::Netron.GraphLib.Entity)target).Tag;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetShapeId(object target)
        {
            return ((global::Netron.GraphLib.Shape)target).ShapeID;
        }
        /// <summary>
        /// Returns false once past the last element and keeps returning false after that; an empty
        /// collection gives false on the first call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveEnumeratorNext(object target)
        {
            return ((global::System.Collections.IEnumerator)target).MoveNext();
        }
        /// <summary>
        /// RemoveAt shifts later items down by one: removing index 1 from [5, 7, 9] leaves [5, 9]
        /// with Count 2, so a loop removing by index must walk backward or not advance after a
        /// removal; an index outside 0 to Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveIdAt(object target, int index)
        {
            ((global::System.Collections.Generic.List<long>)target).RemoveAt(index);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetIdCount(object target)
        {
            return ((global::System.Collections.Generic.List<long>)target).Count;
        }
        /// <summary>
        /// Resolves an id to its item text through the FCEModel; what happens for an unknown id
        /// depends on GetItemTextByID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupItemText(object target, long id)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.FCEModel)target).GetItemTextByID(id);
        }
        /// <summary>
        /// Append returns the same builder, so the result can be chained; a null string appends
        /// nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendText(object target, object value)
        {
            return ((global::System.Text.StringBuilder)target).Append((string)value);
        }
        /// <summary>
        /// Append(object) appends value.ToString(), so boxed numbers are formatted with the current
        /// culture; null appends nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendObject(object target, object value)
        {
            return ((global::System.Text.StringBuilder)target).Append(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object target)
        {
            return ((global::System.Exception)target).Message;
        }
        /// <summary>
        /// MiddleWeights are read per entry: GetMiddleWeightLayNo gives the entry's int layer
        /// number and GetMiddleWeightVectors its weight vectors, which the WeightVector helpers
        /// then read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMiddleWeights(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.FCEModel)target).MiddleWeights;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMiddleWeightLayNo(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.MiddleWeight)target).LayNo;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMiddleWeightVectors(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.MiddleWeight)target).WeightVectors;
        }
        /// <summary>
        /// Weight lookup by id, the counterpart of LookupItemText; the value comes back as double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double LookupItemWeight(object target, long id)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.FCEModel)target).GetItemWeightByID(id);
        }
        /// <summary>
        /// Showing a weight on a shape takes two calls: this flag and SetShapeWeightText for the
        /// text; a non-string text throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShapeShowWeight(object target, bool value)
        {
            ((global::Netron.GraphLib.Shape)target).IsShowWeight = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShapeWeightText(object target, object value)
        {
            ((global::Netron.GraphLib.Shape)target).WeightText = (string)value;
        }
        /// <summary>
        /// The goal id is a long, like the shape ids from GetShapeId, so the two can be compared
        /// directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetFceModelGoalId(object target)
        {
            return ((global::FuzzyComprehensiveEvaluation.Model.FCEModel)target).GoalId;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetLightYellowColor()
        {
            return global::System.Drawing.Color.LightYellow;
        }
        /// <summary>
        /// LoadXml replaces the document's whole content with the parsed string; malformed text
        /// throws XmlException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadXmlText(object target, object value)
        {
            ((global::System.Xml.XmlDocument)target).LoadXml((string)value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CreateNewDiagram(object target, bool value)
        {
            ((global::Netron.GraphLib.UI.GraphControl)target).NewDiagram(value);
        }
        /// <summary>
        /// The XmlNode string indexer returns the first child element with that name, or null if
        /// none matches, so the result must be checked before its attributes are read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildNodeByName(object target, object name)
        {
            return ((global::System.Xml.XmlNode)target)[(string)name];
        }
        /// <summary>
        /// Attributes is null for nodes that are not elements, such as text nodes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetXmlNodeAttributes(object target)
        {
            return ((global::System.Xml.XmlNode)target).Attributes;
        }
        /// <summary>
        /// Returns null when the element has no attribute with that name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetXmlAttributeByName(object target, object name)
        {
            return ((global::System.Xml.XmlAttributeCollection)target)[(string)name];
        }
        /// <summary>
        /// For an attribute, Value is its text; for an element it is null, because an element's
        /// text lives in its child text nodes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetXmlNodeValue(object target)
        {
            return ((global::System.Xml.XmlNode)target).Value;
        }
        /// <summary>
        /// ChildNodes is a live list that includes every child node type, not only elements, so
        /// indexes can shift if the document changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetXmlNodeChildNodes(object target)
        {
            return ((global::System.Xml.XmlNode)target).ChildNodes;
        }
        /// <summary>
        /// The XmlNodeList indexer returns null for an index out of range rather than throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetXmlNodeListItem(object target, int index)
        {
            return ((global::System.Xml.XmlNodeList)target)[index];
        }
        /// <summary>
        /// Convert.ToSingle parses with the current culture, so the expected decimal separator
        /// depends on the machine; a null string returns 0 and text that does not parse throws
        /// FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ParseFloatText(object text)
        {
            return global::System.Convert.ToSingle((string)text);
        }
        /// <summary>
        /// A null string returns 0; text such as "1.5" throws FormatException, and a number outside
        /// the long range throws OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long ParseLongText(object text)
        {
            return global::System.Convert.ToInt64((string)text);
        }
        /// <summary>
        /// The string == operator compares ordinally and case-sensitively: two nulls are equal,
        /// null and "" are not, and a non-string argument throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }
        /// <summary>
        /// Reads the static TopText value each time it is called; nothing is cached here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTopItemText()
        {
            return global::AhpCtrl.ItemsText.TopText;
        }
    }
}
