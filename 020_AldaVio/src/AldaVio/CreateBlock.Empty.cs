using AldaVio.Interfaces;

namespace AldaVio
{
	public partial class CreateBlock : ICreateBlock
	{
	}
}
