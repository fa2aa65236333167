// Placeholder icons: the real icon bitmaps of the plug-in (the designer-generated
// Properties/Resources.resx with its images) are not in the tree. Every icon name the
// plug-in uses is given here as a blank, fully transparent 24x24 bitmap made in code,
// so that the components' Icon / Internal_Icon_24x24 overrides and the menu items
// get an image of the usual size. No binary files are involved.
using System.Drawing;

namespace Quadaria.Properties
{
  /// <summary>
  /// Stand-in for the resource class the designer would generate: one bitmap property per
  /// icon name used in the plug-in. Like a ResourceManager lookup, each access returns a new
  /// bitmap, so a caller may dispose what it got.
  /// </summary>
  public static class Resources
  {
    /// <summary>Edge length in pixels of every placeholder icon.</summary>
    public const int IconSize = 24;

    /// <summary>A new blank (transparent) bitmap of IconSize x IconSize pixels.</summary>
    public static Bitmap Blank()
    {
      // The Graphics object is disposed by the using block before the bitmap is returned. The
      // bitmap itself belongs to the caller.
      Bitmap bitmap = new Bitmap(IconSize, IconSize);
      using (Graphics g = Graphics.FromImage(bitmap))
        g.Clear(Color.Transparent);
      return bitmap;
    }

    /// <summary>
    /// Every property below calls Blank and nothing is cached, so two reads of one name give two
    /// separate bitmap objects with identical content.
    /// </summary>
    public static Bitmap ActiveModel => Blank();
    public static Bitmap AnalyseThI => Blank();
    public static Bitmap AnalyseThII => Blank();
    public static Bitmap AnalyseThNL => Blank();
    public static Bitmap Analysis_B => Blank();
    public static Bitmap AssemblyInfo => Blank();
    public static Bitmap BESODesigner => Blank();
    public static Bitmap BESODesignerShells => Blank();
    public static Bitmap BeamDisplacements => Blank();
    public static Bitmap BeamJoint => Blank();
    public static Bitmap BeamJointAgent => Blank();
    public static Bitmap BeamSet => Blank();
    public static Bitmap BeamView => Blank();
    public static Bitmap BendingEnergy => Blank();
    public static Bitmap BoxProfile => Blank();
    public static Bitmap BoxProfileBeam => Blank();
    public static Bitmap BuckledShapes => Blank();
    public static Bitmap BucklingModes => Blank();
    public static Bitmap CircularProfile => Blank();
    public static Bitmap CircularProfileBeam => Blank();
    public static Bitmap ConnectedParts => Blank();
    public static Bitmap ConnectivityToBeam => Blank();
    public static Bitmap CrossSectionRange => Blank();
    public static Bitmap CrossSectionSelector => Blank();
    public static Bitmap CrossSectionTable => Blank();
    public static Bitmap CrossSectionTableFromFile => Blank();
    public static Bitmap CrossSections => Blank();
    public static Bitmap DecomposeModel => Blank();
    public static Bitmap DeformFlow => Blank();
    public static Bitmap DisassembleMaterial => Blank();
    public static Bitmap Displacement => Blank();
    public static Bitmap DissambleBeam => Blank();
    public static Bitmap DissembleCrossSection => Blank();
    public static Bitmap EccentricityOnBeam => Blank();
    public static Bitmap EccentricityOnCrossSection => Blank();
    public static Bitmap ElementIntersection => Blank();
    public static Bitmap FEModul => Blank();
    public static Bitmap Force => Blank();
    public static Bitmap FormFinder_E => Blank();
    public static Bitmap GenerateCrossSectionTable => Blank();
    public static Bitmap Gravity => Blank();
    public static Bitmap IProfile => Blank();
    public static Bitmap IProfileBeam => Blank();
    public static Bitmap Imperfection => Blank();
    public static Bitmap IndexToBeam => Blank();
    public static Bitmap InterpolateShapes => Blank();
    public static Bitmap Joints => Blank();
    public static Bitmap LicenceInformation => Blank();
    public static Bitmap LineLineIntersection => Blank();
    public static Bitmap LineLoad => Blank();
    public static Bitmap LineToBeam => Blank();
    public static Bitmap LocalVector => Blank();
    public static Bitmap MakeBeamSet => Blank();
    public static Bitmap Mapper => Blank();
    public static Bitmap MatchCrossSection => Blank();
    public static Bitmap Material => Blank();
    /// <summary>
    /// Returned as Icon by Component_MaterialProps.
    /// </summary>
    public static Bitmap MaterialProperties => Blank();
    public static Bitmap MaterialSelection => Blank();
    public static Bitmap MaterialSelektor => Blank();
    public static Bitmap MaterialTableFromFile => Blank();
    public static Bitmap MeshLoad => Blank();
    public static Bitmap MeshToPointLoad => Blank();
    public static Bitmap MeshToShell => Blank();
    public static Bitmap ModelViewer => Blank();
    public static Bitmap ModifyBeam => Blank();
    public static Bitmap ModifyCrossSection => Blank();
    public static Bitmap ModifyModel => Blank();
    public static Bitmap ModifyShell => Blank();
    public static Bitmap ModifyShellCrossSection => Blank();
    public static Bitmap NaturalVibration => Blank();
    public static Bitmap OptimizeCrossSection => Blank();
    public static Bitmap OptimizeReinforcement => Blank();
    public static Bitmap OrientBeam => Blank();
    public static Bitmap ParamsBeam => Blank();
    public static Bitmap ParamsCrossSection => Blank();
    public static Bitmap ParamsModel => Blank();
    public static Bitmap ParamsPointLoads => Blank();
    public static Bitmap ParamsSupport => Blank();
    public static Bitmap PointMass => Blank();
    public static Bitmap PreTen => Blank();
    public static Bitmap PrescribedDisplacement => Blank();
    public static Bitmap PrincTrans => Blank();
    public static Bitmap PrincipalShellStressStrainLines => Blank();
    public static Bitmap PrincipalShellStressStrains => Blank();
    public static Bitmap PrincipleMomentLines => Blank();
    public static Bitmap ProximityStitch => Blank();
    public static Bitmap Quadaria_RSTAB => Blank();
    public static Bitmap ReactionForces => Blank();
    public static Bitmap RemoveByNormalForce => Blank();
    public static Bitmap RemoveDupLines => Blank();
    public static Bitmap RemoveDupPoints => Blank();
    public static Bitmap ResultantSectionForces => Blank();
    public static Bitmap SectionForces => Blank();
    public static Bitmap SelectBeam => Blank();
    public static Bitmap ShellCrossSection => Blank();
    public static Bitmap ShellForceFlowLines => Blank();
    /// <summary>
    /// Used as the icon of the PrincForce evaluation unit.
    /// </summary>
    public static Bitmap ShellVecResults_Force => Blank();
    public static Bitmap ShellVecResults_Stress => Blank();
    public static Bitmap ShellViewer => Blank();
    public static Bitmap SimpleStitch => Blank();
    public static Bitmap SimplifyModel => Blank();
    public static Bitmap SpringBeam => Blank();
    public static Bitmap SpringProfile => Blank();
    public static Bitmap StackedStitch => Blank();
    public static Bitmap Support => Blank();
    public static Bitmap TemperatureLoad => Blank();
    public static Bitmap TrapezoidalProfile => Blank();
    public static Bitmap TrapezoidalProfileBeam => Blank();
    /// <summary>
    /// Used as the icon of the IsoLines evaluation unit.
    /// </summary>
    public static Bitmap UserIsoLines => Blank();
    public static Bitmap UserStreamLines => Blank();
    public static Bitmap Utilisation => Blank();
  }
}
