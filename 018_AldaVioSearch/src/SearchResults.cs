using System;
using System.Collections.Generic;

namespace AldaVio.Search
{
    /// <summary>
    /// A search provider: adds the rows that match searchText to resultsToAddTo and returns it.
    /// </summary>
    interface IGetSearchResults
    {
        SearchResults GetSearchResults(string searchText, SearchResults resultsToAddTo);
    }

    /// <summary>
    /// One hit: its category (cable, system, drawing), the row's GUID, the entity handle, a display
    /// name and the drawing it is on. Properties, so the results grid can bind to them.
    /// </summary>
    class SearchResult
    {
        public string category { get; set; }
        public Guid guid { get; set; }
        public string handle { get; set; }
        public string name { get; set; }
        public string drawingName { get; set; }
    }

    /// <summary>
    /// The hits of one search, filled by each provider in turn.
    /// </summary>
    class SearchResults : List<SearchResult>
    {
    }
}
