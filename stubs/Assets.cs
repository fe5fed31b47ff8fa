// Stand-ins for the bought assets: the vehicle-physics asset (EVP) and the time-control asset
// (Chronos). Nothing calls them, so they are empty types.
namespace EVP
{
	public class TireMarksRenderer { }
	public class TireParticleEmitter { }
}

namespace Chronos
{
	public class Timeline { }
}
