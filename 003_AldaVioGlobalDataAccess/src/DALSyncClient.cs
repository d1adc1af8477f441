namespace AldaVio.GlobalDataAccess
{
   using System;
   
   /// <summary>
   /// Overall outcome of a sync run; Failed carries an error message, Conflicts does not.
   /// </summary>
   public enum SyncResults
   {
      /// <summary>
      /// The result was successful.
      /// </summary>
      Success,

      /// <summary>
      /// Conflicts occurred.
      /// </summary>
      Conflicts,

      /// <summary>
      /// The sync operation failed. Check the error message for more information.
      /// </summary>
      Failed
   }

   /// <summary>
   /// Chooses what a sync does on a conflict: keep the source data aside or stop.
   /// </summary>
   public enum ConflictDirective
   {
      /// <summary>
      /// Store data from the Source DataStore in the conflicts database.
      /// </summary>
      CopyToCoflictdb,
      
      /// <summary>
      /// Fail when encountering a sync conflict.
      /// </summary>
      Fail
   }

   /// <summary>
   /// Which way data moves; Bidirectional covers both import to the client and export to the
   /// server.
   /// </summary>
   public enum SyncDirection
   {
      /// <summary>
      /// Imports to the client.
      /// </summary>
      Import,

      /// <summary>
      /// Exports to the server.
      /// </summary>
      Export,

      /// <summary>
      /// Imports to the client and exports to the server.
      /// </summary>
      Bidirectional
   }

   /// <summary>
   /// Represents the method that will handle progress events raised when attempting to sync data.
   /// </summary>
   /// <param name="sender">DALSyncClient object.</param>
   /// <param name="e">DALProgressEventArgs object.</param>
   public delegate void DALSyncProgressHandler(Object sender, DALProgressEventArgs e);
}
