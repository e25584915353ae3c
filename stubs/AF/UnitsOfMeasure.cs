// Part of the AF stand-in (stands in for the AF SDK, which no registry serves): units of measure and their conversion.
namespace OSIsoft.AF.UnitsOfMeasure
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    /// <summary>UOMs found by abbreviation (exact case, as "mbar" and "Mbar" differ), else by name; unknown gives null.</summary>
    public class UOMs : List<UOM>
    {
        public UOM this[string abbreviation] => Find(u => u.Abbreviation == abbreviation) ?? Find(u => u.Name == abbreviation);
    }

    public class UOMDatabase
    {
        public UOMs UOMs { get; } = new UOMs();
    }

    public class UOMClass
    {
        internal UOMClass(XElement x, UOMs all)
        {
            foreach (XElement u in x.Elements("UOM"))
            {
                UOMs.Add(new UOM(u, this));
                all.Add(UOMs[UOMs.Count - 1]);
            }
        }

        public UOMs UOMs { get; } = new UOMs();
    }

    /// <summary>A unit whose value v is v * factor + offset in its class's canonical unit.</summary>
    public class UOM
    {
        readonly double factor, offset;

        internal UOM(XElement x, UOMClass uomClass)
        {
            Abbreviation = (string)x.Attribute("abbreviation");
            Name = (string)x.Attribute("name") ?? Abbreviation;
            factor = (double?)x.Attribute("factor") ?? 1;
            offset = (double?)x.Attribute("offset") ?? 0;
            Class = uomClass;
        }

        public string Abbreviation { get; }

        public string Name { get; }

        public UOMClass Class { get; }

        /// <summary>Converts a value stated in another unit of the same class into this unit.</summary>
        public double Convert(double value, UOM fromUOM)
        {
            if (fromUOM.Class != Class)
                throw new InvalidOperationException("Cannot convert from '" + fromUOM.Abbreviation + "' to '" + Abbreviation + "'");
            return (value * fromUOM.factor + fromUOM.offset - offset) / factor;
        }

        public override string ToString() => Abbreviation;
    }
}
