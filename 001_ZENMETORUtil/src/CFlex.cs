/*
 * Helpers for POSGrid screens. A per-row status cell records whether a row was loaded, inserted,
 * updated or deleted. Converters turn cell objects into text or numeric strings, a method numbers
 * the rows, and another opens a help dialog at the clicked cell. Gs_Flex_Set reads the current
 * status through Gf_Get_FlexEnum before it writes the next one, so the status cell must hold a
 * boxed E_FLAG or be empty. CEditBox repeats the two converters with a stricter blank check.
 */
using System;

namespace ZENMETOR.Util
{
    public class CFlex
    {
        public static object g_objBefore = null;
        /// <summary>
        /// Row status kept in a grid cell. NOUSE also covers an empty cell or one holding anything
        /// other than an E_FLAG, because Gf_Get_FlexEnum maps those to NOUSE.
        /// </summary>
        public enum E_FLAG
        {
            LOADED = 0,
            INSERT = 1,
            UPDATE = 2,
            DELETE = 3,
            NOUSE   = 4,
        }

        /// <summary>
        /// The current cell moves to the cell under the mouse, and whole-row selection is forced
        /// only while the modal help dialog is open. The saved selection mode is put back
        /// afterwards, so the grid's own mode is not left changed.
        /// </summary>
        public static void Gs_FindGrid_Show(POSGrid objGrid)
        {
            C1.Win.C1FlexGrid.SelectionModeEnum strSave;
            strSave = objGrid.SelectionMode;

            objGrid.Row = objGrid.MouseRow;
            objGrid.Col = objGrid.MouseCol;
            objGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;

            using (F_HELP_GRID dlg = new F_HELP_GRID(objGrid))
            {
                dlg.ShowDialog();
            }

            objGrid.SelectionMode = strSave;
        }

        /// <summary>
        /// Works as a state table: the new status depends on both the requested Flag and the status
        /// already in the cell. UPDATE on a LOADED row gives UPDATE, but on an INSERT row it stays
        /// INSERT, so the row is still added as new. DELETE on an INSERT row gives NOUSE, since a
        /// row never stored needs no delete. INSERT on an empty cell gives INSERT and on a LOADED
        /// row leaves LOADED. LOADED and NOUSE overwrite whatever was there.
        /// </summary>
        public static void Gs_Flex_Set(POSGrid objGrid, int Row, int Col, E_FLAG Flag)
        {
            object obj = objGrid[Row, Col];
            

            switch (Flag)

            {
                case E_FLAG.LOADED:
                    obj = E_FLAG.LOADED;
                    break;

                case E_FLAG.INSERT:
                    switch (Gf_Get_FlexEnum(obj))
                    {
                        case E_FLAG.LOADED:
                            obj = E_FLAG.LOADED;
                            break;

                        case E_FLAG.INSERT:
                            obj = E_FLAG.INSERT;
                            break;

                        case E_FLAG.UPDATE:
                            obj = E_FLAG.UPDATE;
                            break;

                        case E_FLAG.DELETE:
                            obj = E_FLAG.UPDATE;
                            break;

                        case E_FLAG.NOUSE:
                            obj = E_FLAG.INSERT;
                            break;

                        default:
                            obj = E_FLAG.INSERT;
                            break;
                    }

                    break;

                case E_FLAG.UPDATE:
                    switch (Gf_Get_FlexEnum(obj))
                    {
                        case E_FLAG.LOADED:
                            obj = E_FLAG.UPDATE;
                            break;

                        case E_FLAG.INSERT:
                            obj = E_FLAG.INSERT;
                            break;

                        case E_FLAG.UPDATE:
                            obj = E_FLAG.UPDATE;
                            break;

                        case E_FLAG.DELETE:
                            obj = E_FLAG.UPDATE;
                            break;

                        case E_FLAG.NOUSE:
                            obj = E_FLAG.INSERT;
                            break;

                        default:
                            obj = E_FLAG.INSERT;
                            break;
                    }

                    break;

                case E_FLAG.DELETE:
                    switch (Gf_Get_FlexEnum(obj))
                    {
                        case E_FLAG.LOADED:
                            obj = E_FLAG.DELETE;
                            break;

                        case E_FLAG.INSERT:
                            obj = E_FLAG.NOUSE;
                            break;

                        case E_FLAG.UPDATE:
                            obj = E_FLAG.DELETE;
                            break;
                        
                        case E_FLAG.DELETE:
                            obj = E_FLAG.DELETE;
                            break;

                        case E_FLAG.NOUSE:
                            obj = E_FLAG.NOUSE;
                            break;

                        default:
                            obj = E_FLAG.INSERT;
                            break;
                    }
                    break;

                case E_FLAG.NOUSE:
                    obj = E_FLAG.NOUSE;

                    break;
            }

            objGrid[Row, Col] = obj;
        }
        /// <summary>
        /// The type is compared exactly, so a boxed int 1 or the string "INSERT" yields NOUSE
        /// rather than INSERT.
        /// </summary>
        public static E_FLAG Gf_Get_FlexEnum(object objCol)
        {
            if (objCol == null || objCol.GetType() != typeof(E_FLAG)) {
                return E_FLAG.NOUSE;
            }
            else {
                return (E_FLAG)objCol;
            }
        }

        public static string Gf_Get_Text(object objCol)
        {
            if (objCol == null)
                return "";
            else
                return objCol.ToString();
        }

        /// <summary>
        /// Null, an empty string and false give "0", and true gives "1". A whitespace-only value is
        /// returned as is, unlike CEditBox.Gf_Get_Value.
        /// </summary>
        public static string Gf_Get_Value(object objCol)
        {
            if (objCol == null)
                return "0";

            if (objCol.GetType() == typeof(Boolean)) {
                if ((bool)objCol == true) {
                    return "1";
                }
                else {
                    return "0";
                }
            }
            else if (objCol.ToString() == "")
                return "0";
            else
                return objCol.ToString();
        }
        /// <summary>
        /// Writes 1, 2, 3 … into column Col, starting at the first non-fixed row. With Hidden
        /// false, an invisible row keeps its old value and uses no number, so rows visible, hidden,
        /// visible get 1, unchanged, 2. With Hidden true every row is counted.
        /// </summary>
        public static void Gs_Write_No(POSGrid objGrid, int Col, Boolean Hidden)
        {
            int idx = 0;

            for (int row = objGrid.Rows.Fixed; row < objGrid.Rows.Count; row++)
            {
                if (!objGrid.Rows[row].Visible && Hidden == false)
                    continue;

                idx += 1;
                objGrid.SetData(row, Col, idx.ToString());
            }
        }
    }

    public class CEditBox
    {
        public static string Gf_Get_Text(object objCol)
        {
            if (objCol == null)
                return "";
            else
                return objCol.ToString();
        }

        /// <summary>
        /// The blank check trims first and runs before the Boolean test, so null, "" and "  " all
        /// give "0". true gives "1" and false "0".
        /// </summary>
        public static string Gf_Get_Value(object objCol)
        {
            if (objCol == null)
                return "0";

            if (objCol.ToString().Trim() == "")
                return "0";

            if (objCol.GetType() == typeof(Boolean)) {
                if ((bool)objCol == true) {
                    return "1";
                }
                else {
                    return "0";
                }
            }
            else
                return objCol.ToString();
        }
    }
}
