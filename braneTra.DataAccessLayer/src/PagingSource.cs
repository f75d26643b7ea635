/*
 * Pages the results of a context manager's BaseQuery through a DevForce EntityQueryPager and
 * reports each page through the PageChange event. Setup first counts the matching rows
 * asynchronously. When the count arrives it builds the pager, loads the first page, works out the
 * totals and page count, and raises PageChange. The move methods ask the pager for another page,
 * then update the index and the per-page count when that page arrives. Every step is asynchronous:
 * state changes only inside completion handlers, and a failed count or page load is dropped with
 * no event.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using IdeaBlade.EntityModel;
using IdeaBlade.Linq;
using braneTra.Common;

namespace braneTra.DataAccessLayer
{
    public partial class PagingSource<T> : IEntityPaging where T : BaseModel.EntityBase
    {
        /// <summary>
        /// Set to 1 after Setup's first page. Afterwards it comes from the pager's own index in
        /// Navigate, or from the requested position in NavigateToPage.
        /// </summary>
        private int _pageIndex;
        private int _pageSize;
        private int _totalItemCount;
        /// <summary>
        /// The number of rows on the page most recently loaded, as opposed to _totalItemCount for
        /// the whole query.
        /// </summary>
        private int _totalPageItemCount;
        private int _pageCount;
        private bool _allowPaging;
        private PageNavigateAction _pageNavigateAction;
        /// <summary>
        /// The constructor's value is replaced by each Setup call.
        /// </summary>
        private IContextManagerBase<T> _contextManager;
        /// <summary>
        /// Null until Setup's count completes, so the move methods throw NullReferenceException if
        /// called before then.
        /// </summary>
        private EntityQueryPager<T> _entityPager;
        private SortSelector _sortSelector;

        public PagingSource(IContextManagerBase<T> contextManager)
        {
            _contextManager = contextManager;
        }

        /// <summary>With paging off, Setup puts the whole result on one page.</summary>
        public bool AllowPaging
        {
            get { return _allowPaging; }
            set { _allowPaging = value; }
        }

        #region IEntityPaging implementation
        event PageChanged IEntityPaging.PageChange
		{
			add { _PageChanged += value; }
			remove { _PageChanged -= value; }
		}

        public int TotalItemCount { get { return _totalItemCount; } }
        public int TotalPageItemCount { get { return _totalPageItemCount; } }
        public int PageIndex { get { return _pageIndex; } }
        public int PageCount { get { return _pageCount; } }
        public int PageSize { get { return _pageSize; } }

        public void MoveToFirstPage()
        {
            Navigate(_entityPager.MoveToFirstPageAsync(), PageNavigateAction.MoveToFirstPage);
        }

        public void MoveToPreviousPage()
        {
            Navigate(_entityPager.MoveToPreviousPageAsync(), PageNavigateAction.MoveToPreviousPage);
        }

        public void MoveToNextPage()
        {
            Navigate(_entityPager.MoveToNextPageAsync(), PageNavigateAction.MoveToNextPage);
        }

        public void MoveToLastPage()
        {
            Navigate(_entityPager.MoveToLastPageAsync(), PageNavigateAction.MoveToLastPage);
        }

        public void MoveToPage(int position)
        {
            NavigateToPage(position);
        }

        /// <summary>
        /// Once the pager has moved, takes its page index and raises PageChange with the page.
        /// </summary>
        private void Navigate(EntityQueryOperation<T> operation, PageNavigateAction action)
        {
            // Errors end the handler quietly: no event is raised and the index and counts keep
            // their old values.
            operation.Completed += (sender, e) =>
            {
                if (e.HasError)
                    return;

                // Taken from the results actually returned, so a short last page reports its true
                // size.
                _totalPageItemCount = e.Results.Count();
                _pageIndex = _entityPager.PageIndex;

                if (_PageChanged != null)
                    _PageChanged(this, new PageArgs(action, e.Results));
            };
        }

        #endregion

        public void Setup(IContextManagerBase<T> contextManager, SortSelector sortSelector, bool allowPaging, int pageSize, PageNavigateAction action)
        {
            IEntityQuery<T> customQuery;

            _contextManager = contextManager;
            _sortSelector = sortSelector;
            _allowPaging = allowPaging;
            _pageSize = pageSize;
            _pageNavigateAction = action;
            // The old pager is dropped at once, so page moves made during the new count do not act
            // on the previous query.
            _entityPager = null;

            customQuery = _contextManager.BaseQuery;
            
            customQuery.CountAsync().Completed += (sender, e) => 
            {
                if (e.HasError)
                    return;

                // With paging off, the page size is the full row count, so one page holds
                // everything. For example, 37 rows give a page size of 37, while 0 rows give 1 so
                // the pager never gets a size of zero.
                _entityPager = new EntityQueryPager<T>(customQuery, _sortSelector, (AllowPaging ? _pageSize : (e.Result == 0 ? 1 : e.Result)));
                _entityPager.MoveToFirstPageAsync().Completed += (s, p) =>
                {
                    if (p.HasError)
                        return;

                    // The totals are stored only after the first page loads, so readers see the
                    // old values until then.
                    _totalItemCount = e.Result;
                    _pageSize = _entityPager.PageSize;

                    double totalItemCount = _totalItemCount;
                    double pageSize = _pageSize;

                    double pagecount = totalItemCount / pageSize;
                    // Rounds up to whole pages. For example, 25 rows at 10 per page gives 2.5 and
                    // so 3 pages, 20 rows gives exactly 2, and 0 rows gives 0.
                    _pageCount = (pagecount % 1 > 0) ? (int)pagecount + 1 : (int)pagecount;
                    _pageIndex = 1;
                    // Only this overload records the query; the filtered overload leaves
                    // _customQuery as it was.
                    _customQuery = customQuery;
                    _totalPageItemCount = p.Results.Count();
                    if (_PageChanged != null)
                        _PageChanged(this, new PageArgs(_pageNavigateAction, p.Results));
                };
            };
        }

        public void Setup(IContextManagerBase<T> contextManager, SortSelector sortSelector, bool allowPaging, int pageSize, Expression<Func<T, bool>> whereExpression, PageNavigateAction action)
        {
            _contextManager = contextManager;
            _sortSelector = sortSelector;
            _allowPaging = allowPaging;
            _pageSize = pageSize;
            _pageNavigateAction = action;
            _entityPager = null;
            
            // The same filter is applied to the count and, below, to the pager's query, so the
            // page count agrees with the rows paged.
            _contextManager.BaseQuery.Where(whereExpression).CountAsync().Completed += (sender, e) =>
            {
                if (e.HasError)
                    return;

                _entityPager = new EntityQueryPager<T>(_contextManager.BaseQuery.Where(whereExpression), _sortSelector, AllowPaging ? _pageSize : (e.Result == 0 ? 1 : e.Result));
                _entityPager.MoveToFirstPageAsync().Completed += (s, p) =>
                {
                    if (p.HasError)
                        return;

                    _totalItemCount = e.Result;
                    _pageSize = _entityPager.PageSize;

                    double totalItemCount = _totalItemCount;
                    double pageSize = _pageSize;

                    double pagecount = totalItemCount / pageSize;
                    _pageCount = (pagecount % 1 > 0) ? (int)pagecount + 1 : (int)pagecount;
                    _pageIndex = 1;
                    _totalPageItemCount = p.Results.Count();

                    if (_PageChanged != null)
                        _PageChanged(this, new PageArgs(_pageNavigateAction, p.Results));
                };
            };
        }

        public void NavigateToPage(int position)
        {
            _entityPager.MoveToPageAsync(position).Completed += (sender, e) =>
            {
                if (e.HasError)
                    return;

                _totalPageItemCount = e.Results.Count();
                // The index is taken from the requested position rather than read back from the
                // pager.
                _pageIndex = position;

                if (_PageChanged != null)
                    _PageChanged(this, new PageArgs(PageNavigateAction.MoveToSpecifiedPage, e.Results));
            };
        }

        /// <summary>
        /// Set only by the unfiltered Setup, once its first page has loaded.
        /// </summary>
        IEntityQuery<T> _customQuery;

        #region events

        /// <summary>
        /// Holds the subscribers added through IEntityPaging.PageChange; each completed page load
        /// invokes it, and with none it is skipped.
        /// </summary>
        PageChanged _PageChanged;

        #endregion
    }
}
