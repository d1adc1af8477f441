/*
 * Holds what is known about one CLR procedure: its name, full hosted name, signature, description
 * and reflection parameter list, plus a mutable checked flag.
 */
namespace DataBuilder
{
	internal class CLRProcInfo
	{
		private string name;
		private string fullHostedName;
		private string description;
		private string signature;
		private bool check;
		private System.Reflection.ParameterInfo[] paramsList;


		/// <summary>
		/// Signature is the third argument and description the fourth, so swapping them stores each
		/// string in the other's property.
		/// </summary>
		public CLRProcInfo(string name, string fullHostedName, string signature, string description,
			System.Reflection.ParameterInfo[] param)
		{
			this.name = name;
			this.fullHostedName = fullHostedName;
			this.description = description;
			this.signature = signature;
			this.paramsList = param;
			// Every new instance starts checked; only the Checked setter clears it.
			this.check = true;
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public string FullHostedName
		{
			get
			{
				return this.fullHostedName;
			}
			set
			{
				this.fullHostedName = value;
			}
		}

		public string Description
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}

		public string Signature
		{
			get
			{
				return this.signature;
			}
			set
			{
				this.signature = value;
			}
		}

		public bool Checked
		{
			get
			{
				return this.check;
			}
			set
			{
				this.check = value;
			}
		}

		/// <summary>
		/// Read-only: the parameter list is set only by the constructor, which keeps the array it
		/// was given.
		/// </summary>
		public System.Reflection.ParameterInfo[] Parameters
		{
			get
			{
				return this.paramsList;
			}
		}
	}
}
