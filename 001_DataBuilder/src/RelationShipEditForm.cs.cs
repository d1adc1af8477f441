/*
 * Two small holder classes. PKKeyColumn pairs a column position with a descending flag.
 * VistaTypesEnum pairs a value with its display text.
 */
using System;

namespace DataBuilder
{
    class PKKeyColumn
    {
        private bool descending;
        private int colPosition;
        public PKKeyColumn(int colPos,bool desc)
        {
            colPosition = colPos;
            descending = desc;
        }

        public int ColPosition { get { return colPosition; } set { colPosition = value; } }
        public bool Descending { get { return descending; } set { descending = value; } }
    }

    class VistaTypesEnum : IComparable
    {
        private object valueMemberValue;
        private string displayMemberValue;

        public VistaTypesEnum(object valueMember, string displayMember)
        {
            valueMemberValue = valueMember;
            displayMemberValue = displayMember;
        }

        public object ValueMember { get { return valueMemberValue; } set { valueMemberValue = value; } }
        public string DisplayMember { get { return displayMemberValue; } set { displayMemberValue = value; } }

        #region IComparable Members

        /// <summary>
        /// Orders by display text alone, so sorting a list of these arranges them alphabetically by
        /// what is shown. An argument that is not a VistaTypesEnum makes et null and throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            VistaTypesEnum et = obj as VistaTypesEnum;
            return displayMemberValue.CompareTo(et.displayMemberValue);
        }

        #endregion
    }
}
