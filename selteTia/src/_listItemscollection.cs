/*
 * A list of items bound to one list control, whose Add attaches each item before storing it.
 */
using System.Collections.Generic;

namespace elleNex
{
    public class _listItemscollection : List<_listItem>
    {
        private _iListInner list;

        public _listItemscollection(_iListInner list)
        {
            this.list = list;
        }

        public _iListInner List
        {
            get { return list; }
        }

        /// <summary>
        /// Declared with new, so calls made through a List&lt;_listItem&gt; reference skip this
        /// attachment.
        /// </summary>
        public new void Add(_listItem item)
        {
            item.OnAddToList(this.List);
            if (item.lblList == null)
                item.lblList = this.List;
            base.Add(item);
        }

    }
}
