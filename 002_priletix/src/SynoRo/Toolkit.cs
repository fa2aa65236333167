/*
 * Groups one instance of each factory behind a single entry point. The instances are created in
 * the constructor and exposed through read-only properties, so callers reach every factory through
 * one object.
 */
using SynoRo.Factories;

namespace SynoRo
{
	public class Toolkit
	{
		private readonly FactoryModel modelFactory_;
		private readonly FactoryPart partFactory_;
		private readonly FactoryAlgorithms algorithmsFactory_;
		private readonly FactoryLoad loadFactory_;
		private readonly FactorySupport supportFactory_;
		private readonly FactoryMaterial materialFactory_;
		private readonly FactoryCrossSection crosecFactory_;
		private readonly FactoryResults resultsFactory_;

		public FactoryModel Model { get { return modelFactory_; } }
		public FactoryPart Part { get { return partFactory_; } }
		public FactoryAlgorithms Algorithms { get { return algorithmsFactory_; } }
		public FactoryLoad Load { get { return loadFactory_; } }
		public FactorySupport Support { get { return supportFactory_; } }
		public FactoryMaterial Material { get { return materialFactory_; } }
		public FactoryCrossSection CroSec { get { return crosecFactory_; } }
		public FactoryResults Results { get { return resultsFactory_; } }

		/// <summary>
		/// The creation order does not matter, since no factory here depends on another. Each
		/// property returns the same instance for the whole lifetime of the toolkit.
		/// </summary>
		public Toolkit()
		{
			modelFactory_ = new FactoryModel();
			partFactory_ = new FactoryPart();
			supportFactory_ = new FactorySupport();
			algorithmsFactory_ = new FactoryAlgorithms();
			loadFactory_ = new FactoryLoad();
			materialFactory_ = new FactoryMaterial();
			crosecFactory_ = new FactoryCrossSection();
			resultsFactory_ = new FactoryResults();
		}
	}
}
