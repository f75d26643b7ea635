/*
 * Pairs a PageNavigateAction with an untyped result sequence. The non-generic IEnumerable accepts
 * any collection, so consumers must cast the items themselves; both values stay settable after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace braneTra.Common
{
    public class PageArgs
    {
        PageNavigateAction _action;
        IEnumerable _results;

        public PageArgs(PageNavigateAction action, IEnumerable results)
        {
            Action = action;
            Results = results;
        }

        #region Properties

        public PageNavigateAction Action
        {
            get { return _action; }
            set { _action = value; }
        }

        public IEnumerable Results
        {
            get { return _results; }
            set { _results = value; }
        }

        #endregion

    }
}
