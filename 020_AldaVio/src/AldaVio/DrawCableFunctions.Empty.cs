using System;
using AldaVio.Interfaces;
namespace AldaVio {

	public partial class DrawCableFunctions: System.IDisposable, IDrawCableFunctions {
	}
}
