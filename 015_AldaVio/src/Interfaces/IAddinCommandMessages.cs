using System.Linq;

namespace AldaVio.Interfaces
{
    /// <summary>
    /// Implement this interface in a plugin and AldaVio will call your proc with input from the CommandLine.
    /// </summary>
    public interface IAddinCommandMessages
    {
        /// <summary>
        /// Receives the raw text typed at the command line.
        /// </summary>
        void ExecuteCommandMessage(string mess);
    }
}
