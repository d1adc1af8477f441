/*
 * Declares an internal class with no fields, methods or constructors.
 */
using AldaVio.GlobalDataAccess;
using System.Data.OleDb;

namespace MineVel.Super_Custom_Classes
{
    class CablePairsCollection
    {
    }
}
