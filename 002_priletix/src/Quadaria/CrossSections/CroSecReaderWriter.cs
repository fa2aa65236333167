using System;
using System.Collections.Generic;
using System.IO;
using Quadaria.Materials;

namespace Quadaria.CrossSections
{
  /// <summary>
  /// Reads and writes binary cross section tables (".bin"), the binary counterpart of the csv
  /// tables read by CroSecTable. Like a csv row, an entry holds shape, country, family, name,
  /// production method, dimensions and properties; material, color and element ids are not
  /// stored, so read sections get the default material and apply to all elements.
  ///
  /// Layout (BinaryWriter primitives, little endian, strings length-prefixed UTF-8):
  ///   int32 format version (1), int32 number of cross sections, then per cross section:
  ///   string shape, string country, string family, string name,
  ///   int32 production method ((int)CroSec_Beam.Production, -1 for non-beams),
  ///   nDims doubles (dimensions) and nProps doubles (properties) as written by CroSec.write.
  /// nDims and nProps follow from the shape, so they are not stored.
  /// </summary>
  public static class CroSecReaderWriter
  {
    public const int version = 1;

    public static List<CroSec> read(BinaryReader reader)
    {
      int file_version = reader.ReadInt32();
      if (file_version != version)
        throw new Exception("Unsupported version " + file_version + " of binary cross section table (expected " + version + ").");
      int n = reader.ReadInt32();
      if (n < 0)
        throw new Exception("Invalid number of cross sections (" + n + ") in binary cross section table.");
      var crosecs = new List<CroSec>(n);
      for (int i = 0; i < n; ++i)
      {
        string shape = reader.ReadString();
        string country = reader.ReadString();
        string family = reader.ReadString();
        string name = reader.ReadString();
        int product = reader.ReadInt32();
        CroSec cs = create(shape, family, name, country);
        if (cs == null)
          throw new Exception("Unknown cross section shape '" + shape + "' in binary cross section table.");
        var beam = cs as CroSec_Beam;
        if (beam != null)
          beam.product = Enum.IsDefined(typeof(CroSec_Beam.Production), product)
            ? (CroSec_Beam.Production)product
            : CroSec_Beam.Production.undefined;
        cs.read(reader);
        cs.AddElemId("");
        crosecs.Add(cs);
      }
      return crosecs;
    }

    /// <summary>
    /// Throws before writing anything if read could not rebuild a cross section: unknown shape
    /// (e.g. shells or modifiers) or a number of dimensions or properties that differs from the
    /// one of its shape.
    /// </summary>
    public static void write(List<CroSec> crosecs, BinaryWriter writer)
    {
      foreach (CroSec cs in crosecs)
      {
        CroSec template = create(cs.shape(), cs.family, cs.name, cs.country_);
        if (template == null || template.nDims != cs.nDims || template.props.Length != cs.props.Length)
          throw new Exception("Cross section '" + cs.name + "' (family '" + cs.family + "') of shape '"
            + cs.shape() + "' can not be written to a binary cross section table.");
      }
      writer.Write(version);
      writer.Write(crosecs.Count);
      foreach (CroSec cs in crosecs)
      {
        writer.Write(cs.shape());
        writer.Write(cs.country_ ?? "");
        writer.Write(cs.family ?? "");
        writer.Write(cs.name ?? "");
        var beam = cs as CroSec_Beam;
        writer.Write(beam != null ? (int)beam.product : -1);
        cs.write(writer);
      }
    }

    /// <summary>
    /// An empty cross section of the given shape as CroSecTable.buildCroSecFromTableRow makes it;
    /// null for unknown shapes.
    /// </summary>
    private static CroSec create(string shape, string family, string name, string country)
    {
      FemMaterial mat = null;
      switch (shape)
      {
        case "S": return new CroSec_Spring(family, name, country, null, new double[6]);
        case "I": return new CroSec_I(family, name, country, null, mat);
        case "T": return new CroSec_T(family, name, country, null, mat);
        case "[]": return new CroSec_Box(family, name, country, null, mat);
        case "V": return new CroSec_Trapezoid(family, name, country, null, mat);
        case "O": return new CroSec_Circle(family, name, country, null, mat);
        default: return null;
      }
    }
  }
}
