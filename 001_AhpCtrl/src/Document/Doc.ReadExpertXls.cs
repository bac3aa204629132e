/*
 * Builds an expert record from a judgement-matrix survey workbook in the legacy .xls format.
 * ReadExpertDataFromAhpXls checks the header row on the first sheet and takes the expert name and
 * an optional scale label. It then scans downward for the title row that ends the judgement block.
 * CreateJudgementMatrixs makes one empty JudgementMatrix per top-layer and middle-layer shape. For
 * each distinct positive criterion code in column 0, ReadJudgementRelative reads that code's
 * contiguous rows and decodes each pairwise choice from cell fill colors. Any failure shows a
 * message box and yields null instead of a partial expert.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using Common;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using AhpCtrl.Lay;

namespace AhpCtrl.Document {
    /// <summary>
    /// 软件文档类
    /// </summary>
    public partial class Doc {
        /// <summary>
        /// 从判断矩阵XLS文档获取专家数据
        /// </summary>
        /// <param name="filename">XLS文档文件名</param>
        /// <returns>专家数据对象</returns>
		public Expert ReadExpertDataFromAhpXls(String filename) {
            // Fixed column layout of the sheet: column 0 holds the criterion code or a marker
            // text, columns 1 and 2 hold the two compared element codes, and on the header row
            // column 4 holds the expert name and column 6 the scale label.
            int mColIndex = 0, mLeftCodeColIndex = 1, mRightCodeColIndex = 2, mRightRowStartColIndex = 4, mCrGiIsetFirstColIndex = 6;
            FileStream mFileStream = null;
            try {
                mFileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
                HSSFWorkbook mHssfWorkbook = new HSSFWorkbook(mFileStream);
                // Row 6 is the header row; the same index is reused later as the first row scanned
                // for judgement codes.
                int mRowIndex = 6;
                ISheet mSheet = mHssfWorkbook.GetSheetAt(0);
                IRow mRow = mSheet.GetRow(mRowIndex);
                ICell mCell = mRow.GetCell(mColIndex);
                // A header cell equal to LastModifyColsName marks a sheet of the wrong layout, so
                // it is rejected before anything else is read.
                if (((String)mCell.ToString().Trim()).Equals((String)AhpSurveyConstString.LastModifyColsName))
                {
                    MessageBox.Show(AhpSurveyConstString.ExpertJudgeXlsFormatErr, AhpSurveyConstString.Err,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                // A null row or cell here throws, and the outer catch reports the failure and
                // returns null.
                mCell = mRow.GetCell(mRightRowStartColIndex);
                String mExpertName = (String)(mCell.ToString().Trim()), mExpertScaleRuler = null;
                mCell = mRow.GetCell(mCrGiIsetFirstColIndex);
                mExpertScaleRuler = (String)(mCell.ToString().Trim());
                mRowIndex++;
                Expert mExpert;
                // For a non-null string, CompareTo("") is 0 only when it is empty, so an empty
                // name falls back to the file name without folder or extension; for example
                // D:\survey\e1.xls gives e1. A path with no dot makes Substring throw, which the
                // outer catch handles.
                if (((String)mExpertName).CompareTo((String)"") <= 0) {
                    int mStartIndex = filename.LastIndexOf('\\'), mEndIndex = filename.LastIndexOf('.');
                    mExpertName = (String)filename.Substring(mStartIndex + 1, mEndIndex - mStartIndex - 1);
                }
                // When a scale label is present, it is appended after SplitSymbol to form the
                // expert identifier.
                if (((String)mExpertScaleRuler).CompareTo((String)"") > 0)
                {
                    mExpert = new Expert((String)(mExpertName + AhpSurveyConstString.SplitSymbol)
                            + (String)mExpertScaleRuler);
                }
                else {
                    mExpert = new Expert((String)mExpertName);
                }
                int mJudgeStartIndex = 0;
                // Finds the terminating title row; its index bounds every later scan, so rows from
                // it onward are never read as judgements.
                while(true) {
                    mRow = mSheet.GetRow(mRowIndex);
                    if(null != mRow) {
                        mCell =  mRow.GetCell(mColIndex);
                        string str;
                        try {
                            str = (string)(mCell.ToString().Trim());
                        }
                        catch(Exception) {
                            //判断矩阵文件编辑者编辑表格时意外改动了某单元格格式，
                            //把本来的字符串格式改了，则此时的读取可能出现异常，则
                            //忽略此单元格并进行下一行的读取
                            mRowIndex++;
                            continue;
                        }

                        if(((string)str).Equals((string)AhpSurveyConstString.ExpertJudgeXlsSurveyMaxRouteTitle)) {
                            mJudgeStartIndex = mRowIndex;
                            break;
                        }
                    }

                    mRowIndex++;

                    //超过判断矩阵指标数的最大限度，超出则表示其指标个数N非法或者读入异常
                    if(mRowIndex > AhpSurveyConstNumber.MaxRowNumber) {
                        // Passing MaxRowNumber without finding the title row is treated as a
                        // malformed file.
                        MessageBox.Show(AhpSurveyConstString.ExpertJudgeXlsFormatErr, AhpSurveyConstString.Err,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }

                // Holds the codes whose rows were already read, so any later row with a handled
                // code is skipped, whether it lies in the same run or further down.
                List<long> mJudgementMatrixCriterionCodeFilter = new List<long>();
                // The matrices must exist before reading, since ReadJudgementRelative looks each
                // one up by its criterion code.
                JudgementMatrixs mJudgementMatrixs = CreateJudgementMatrixs();
                // Starts again at the header row; any row whose column 0 does not parse as a
                // number, header text included, is skipped.
                for(mRowIndex = 6; mRowIndex < mJudgeStartIndex; mRowIndex++) {
                    mRow = mSheet.GetRow(mRowIndex);
                    if(null == mRow) { //删除操作后可能有部分下标行为null值，要注意
                        continue;
                    }
                    
                    mCell =  mRow.GetCell(mColIndex);
                    long mCurCode;
                    try {
                        mCurCode = long.Parse((string)(mCell.ToString().Trim()));
                    }
                    catch(Exception) {
                        continue;
                    }

                    // Zero and negative codes are ignored, as are codes already in the filter.
                    if(mCurCode <= 0 || mJudgementMatrixCriterionCodeFilter.IndexOf(mCurCode) > -1) {
                        continue;
                    }
                    
                    // A code enters the filter only after its whole run was read; an exception
                    // from the run aborts the entire import and returns null.
                    try {
                        ReadJudgementRelative(mCurCode, mJudgementMatrixs, mSheet, mRowIndex, mJudgeStartIndex, mColIndex, mLeftCodeColIndex, mRightCodeColIndex);
                        mJudgementMatrixCriterionCodeFilter.Add(mCurCode);
                    }
                    catch(Exception ex) {
                        MessageBox.Show((string)(AhpSurveyConstString.ReadJudgeXlsErr + (String)filename + AhpSurveyConstString.Err + GetCallExceptionStrPos(ex)),
                                (String)AhpSurveyConstString.Err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }
                
                // Attaches the filled matrices to the expert before returning it.
                mExpert.SetExpertScaleRuler((JudgementMatrixs)mJudgementMatrixs);
                return mExpert;
            }
            catch(Exception ex) {
                // Catches any other error, including null rows or cells on the header row, and
                // shows where it arose before returning null.
                MessageBox.Show((String)(AhpSurveyConstString.ReadJudgeXlsFailSure + GetCallExceptionStrPos(ex)),
                                (String)AhpSurveyConstString.Err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            } finally {
                // Close runs on both success and failure; a close error is swallowed so it cannot
                // replace the method's result.
                if(null != mFileStream) {
                    try {
                        mFileStream.Close();
                    }
                    catch(Exception) {
                    }
                }
            }
		}

        /// <summary>
        /// Reads the run of consecutive rows starting at mRowIndex whose column 0 equals mCurCode
        /// and stores each row's pairwise value in the matrix for that code. Null rows and rows
        /// with a non-positive code are skipped inside the run, while a non-numeric code or a
        /// different positive code ends it. Non-numeric element codes or a missing scale cell throw
        /// to the caller.
        /// </summary>
        private void ReadJudgementRelative(long mCurCode, JudgementMatrixs mJudgementMatrixs, ISheet mSheet, int mRowIndex,
            int mJudgeStartIndex, int mColIndex, int mLeftCodeColIndex, int mRightCodeColIndex) {
            long mRowCode;
            long mLeftRowValue;
            long mRightRowValue;
            IRow mRow;
            ICell mCell;
            for (int mCurRowIndex = mRowIndex; mCurRowIndex < mJudgeStartIndex; mCurRowIndex++) {
                mRow = mSheet.GetRow(mCurRowIndex);
                if (null == mRow)
                    continue;

                mCell = mRow.GetCell(mColIndex);
                try {
                    mRowCode = long.Parse((string)(mCell.ToString().Trim()));
                }
                catch (Exception) {
                    return;
                }

                if (mRowCode <= 0)
                    continue;
                if (mRowCode != mCurCode)
                    return;

                // Columns 1 and 2 give the element codes compared in this row; they are passed
                // unchanged to SetRelative.
                mCell = mRow.GetCell(mLeftCodeColIndex);
                try {
                    mLeftRowValue = long.Parse((string)(mCell.ToString().Trim()));
                }
                catch (Exception) {
                    throw new Exception(AhpSurveyConstString.ReadJudgeXlsErr2);
                }

                mCell = mRow.GetCell(mRightCodeColIndex);
                try {
                    mRightRowValue = long.Parse((string)(mCell.ToString().Trim()));
                }
                catch (Exception) {
                    throw new Exception(AhpSurveyConstString.ReadJudgeXlsErr2);
                }

                // mIsContinue records that a value was decoded; mIsRightSide records that a
                // non-Ori cell was seen past the center column 13.
                bool mIsContinue = false;
                bool mIsRightSide = false;
                int mJudgeMatrixValue = 0;
                // Scans the scale cells from left to right; the choice is marked by fill color,
                // and Ori is treated as an unmarked cell.
                for (int mCrow = AhpSurveyConstNumber.XlsScaleStartIndex;
                        mCrow <= AhpSurveyConstNumber.XlsScaleEndIndex; mCrow++) {
                    mCell = mRow.GetCell(mCrow);
                    if (null == mCell)
                        throw new Exception(AhpSurveyConstString.ExpertJudgeXlsFormatErr);

                    int mCurColorIndex = mCell.CellStyle.FillForegroundColor;
                    if (mCurColorIndex == AhpSurveyColorIndexNumber.Ori) {
                        if (mIsRightSide) {
                            // An Ori cell after colored right-side cells ends the selection and
                            // gives 13 - mCrow; for example, colored 14 and 15 with Ori at 16
                            // gives -3. Right-side values are negative, mirroring the positive
                            // left-side values.
                            mJudgeMatrixValue = 12 - (mCrow - 1);
                            mIsContinue = true;
                            break;
                        }
                        continue;
                    }

                    // Left of center, the first Left-colored cell wins and gives 14 - mCrow, so
                    // column 12 gives 2 and column 5 gives 9; cells with any other non-Ori color
                    // are passed over here.
                    if (mCrow < 13) {
                        if (mCurColorIndex == AhpSurveyColorIndexNumber.Left) {
                            mJudgeMatrixValue = 14 - mCrow;
                            mIsContinue = true;
                            break;
                        }
                    }
                    else if (mCrow == 13) {
                        // Column 13 is the center column, and a Center color there gives the value
                        // 1.
                        if (mCurColorIndex == AhpSurveyColorIndexNumber.Center) {
                            mJudgeMatrixValue = 1;
                            mIsContinue = true;
                            break;
                        }
                    }
                    else if (mCrow != 21) {
                        // A non-Ori color in columns 14 to 20 only marks the right side; the value
                        // comes from the column where the coloring stops.
                        mIsRightSide = true;
                    }
                    else {
                        // Column 21 is reached only if no earlier cell ended the loop; a Right
                        // color here gives -9 and any other non-Ori color gives -8. An Ori cell at
                        // 21 after right-side coloring also gives -8, through the branch above.
                        mJudgeMatrixValue = mCurColorIndex == AhpSurveyColorIndexNumber.Right ? -9 : -8;
                        mIsContinue = true;
                        break;
                    }
                }

                // A row with no decoded choice is stored as -1.
                if (!mIsContinue)
                    mJudgeMatrixValue = -1;
                ((JudgementMatrix)mJudgementMatrixs.GetJudgementMatrix(mCurCode)).SetRelative(mLeftRowValue, mRightRowValue, mJudgeMatrixValue, -1, -1);
            }
        }

        /// <summary>
        /// Creates one JudgementMatrix per shape in TopLay and in every MiddleLay sublist, top
        /// layer first, each keyed by its shape's code.
        /// </summary>
        private JudgementMatrixs CreateJudgementMatrixs() {
            JudgementMatrixs mJudgementMatrixs = null;
            int i, j, k, mJudgementMatrixNum = 0;
            long mDocCriterionTopValue;
            ArrayList mIndex;
            String[] mSubCodes;
            JudgementMatrix mJudgementMatrix;

            // The total count is used to size the container up front.
            mJudgementMatrixNum = TopLay.Count;
            for(i = 0; i < MiddleLay.Count; i++) {
                mJudgementMatrixNum += ((ArrayList)MiddleLay[i]).Count;
            }

            mJudgementMatrixs = new JudgementMatrixs(mJudgementMatrixNum);

            for(i = 0; i < TopLay.Count; i++) {
                mDocCriterionTopValue = GetShapeCode((Shape)TopLay[i]);
                // The shape's "UniEdit" text holds comma-separated codes of its children; each is
                // resolved to a shape and back to its code, and these codes form the matrix's
                // element index.
                mSubCodes = ((TextShape)(((BaseRectangleShape)
                            TopLay[i]).SShapeCollection["UniEdit"])).Text.Split(',');
                mIndex = new ArrayList(mSubCodes.Length);
                for(k = 0; k < mSubCodes.Length; k++) {
                    mIndex.Add(GetShapeCode(GetShapeByCode(mSubCodes[k])));
                }

                mJudgementMatrix = new JudgementMatrix((long)mDocCriterionTopValue, mIndex);
                mJudgementMatrixs.Add(mJudgementMatrix);
            }

            // Middle layers get the same treatment, one sublist after another in order.
            for(i = 0; i < MiddleLay.Count; i++) {
                for(j = 0; j < ((ArrayList)MiddleLay[i]).Count; j++) {
                    mDocCriterionTopValue = GetShapeCode((Shape)((ArrayList)MiddleLay[i])[j]);
                    mSubCodes = ((TextShape)(((BaseRectangleShape)((ArrayList)MiddleLay[i])[j])
                                .SShapeCollection["UniEdit"])).Text.Split(',');
                    mIndex = new ArrayList(mSubCodes.Length);
                    for(k = 0; k < mSubCodes.Length; k++) {
                        mIndex.Add(GetShapeCode(GetShapeByCode(mSubCodes[k])));
                    }

                    mJudgementMatrix = new JudgementMatrix((long)mDocCriterionTopValue, mIndex);
                    mJudgementMatrixs.Add(mJudgementMatrix);
                }
            }
            
			return mJudgementMatrixs;
        }
	}
}
