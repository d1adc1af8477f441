/*
 * Orders commands by method name alone, with culture-sensitive string comparison, ignoring every
 * other field.
 */
using System;
using System.Collections.Generic;
//-----
namespace AldaVio
{
	public class CommandInfoComparer : IComparer<CommandInfo>
	{
		#region IComparer<CommandInfo> Members
		public int Compare(CommandInfo x, CommandInfo y)
		{
			return (x.MethodName.CompareTo(y.MethodName));
		}
		#endregion
	}
}
