/*
 * Gives each result variable a fixed Guid that the results code uses as its key. Import tests find
 * matrix columns by these fields through GetVariables, GetVariableIndex and ContainsVariable. A
 * matrix written to the native format and read back reports the same Guids. The fields are static
 * readonly because a Guid cannot be a C# const; each string is parsed once before first use, and
 * Guids compare by value. The two empty interfaces appear only as parameter types of the
 * geometries' GetDefaultName.
 */
using System;

namespace CalroVex.CommonComponents.Variables
{
    /// <summary>
    /// The result variables' identifiers.
    /// </summary>
    public static class VariableConstants
    {
        /// <summary>
        /// Changing any of these strings gives the variable a new identity, so code comparing
        /// against the old value no longer matches it.
        /// </summary>
        public static readonly Guid GPrime = new Guid("5e3ff8cc-5147-47a9-a790-1e155605dc10");
        public static readonly Guid GDoublePrime = new Guid("41a7ec3a-7ea0-45f6-b757-b7f95d9216ee");
        public static readonly Guid GStar = new Guid("b834bc98-2ce3-4475-ab3e-381beeeb6e0b");
        public static readonly Guid EtaStar = new Guid("eee45554-c662-403d-a6f0-1f6364bc4466");
        public static readonly Guid OscillatoryTorque = new Guid("5289da4f-8a05-488c-92eb-dd6938f8b59f");
        public static readonly Guid TransientTorque = new Guid("40a5c700-1da5-4bbe-8db2-0fffeb43b74d");
        public static readonly Guid TanDelta = new Guid("45f08985-947e-4b97-a923-4d63bf8598b7");
        public static readonly Guid EtaPrime = new Guid("c88f3fe1-9c7f-4620-b522-6a1c49cc508e");
        public static readonly Guid EtaDoublePrime = new Guid("7c59a44b-a7ed-4a97-8106-78c6cd3d6c36");
        public static readonly Guid JPrime = new Guid("53fa5c50-4b50-4598-87e4-f3269a5971d9");
        public static readonly Guid JDoublePrime = new Guid("ccce8c81-e412-41e5-b044-8a025930ae32");
        public static readonly Guid ExperimentTimeSeconds = new Guid("d4989baf-aadb-4be5-8341-a885cf0d40b5");
        /// <summary>
        /// Every imported zone gets this column, even a zone with no points, and its values restart
        /// at 0 in each zone.
        /// </summary>
        public static readonly Guid ZoneTimeSeconds = new Guid("45aef790-127f-40a7-b32b-3892bc54540f");
        /// <summary>
        /// A run value of 10 under code 12 is read back here as 10.
        /// </summary>
        public static readonly Guid AngularFrequency = new Guid("1fe14854-f233-4856-ba41-d3a3f093044c");
        /// <summary>
        /// Run code 13 imports to this variable unchanged, so 25 stays 25.
        /// </summary>
        public static readonly Guid Temperature = new Guid("b3dd0da6-173b-4675-ad7c-c96e6bfdff23");
        public static readonly Guid OscillatoryStrain = new Guid("5b5010f8-ef4c-4bb1-9de7-d0aeeec1e6d2");
        public static readonly Guid ComputedAlpha = new Guid("b3b3e5bc-466c-45f4-b640-c3f00cf23732");
        public static readonly Guid DeltaLength = new Guid("46085b95-8bd9-4a34-905b-69d7ae49b828");
        public static readonly Guid OscillatoryStress = new Guid("abbdc077-883c-4594-a9b6-db501ddd8057");
        public static readonly Guid Delta = new Guid("3cf21cae-a469-4e67-96dc-e0385207ac57");
        public static readonly Guid OscillatoryStrainCommanded = new Guid("1269c29b-b0a4-482e-9ea9-131777d038e3");
        public static readonly Guid Displacement = new Guid("485eb222-948d-4fa3-81cd-4492d770bc40");
        /// <summary>
        /// Run code 27 lands here scaled by 1/1000, so 2.5 reads back as 0.0025, and a "nan" value
        /// reads back as NaN.
        /// </summary>
        public static readonly Guid Gap = new Guid("fd999e0e-e0c1-495b-9940-1af204790a1a");
        public static readonly Guid ShearStress = new Guid("4c2409e4-e555-4705-bdf6-f22e76961c32");
        public static readonly Guid TransientNormalStress = new Guid("0ec12f4b-a82a-4809-9093-206770935f06");
        public static readonly Guid TransNormalForce = new Guid("15a5694b-8cad-40a7-ad5a-b5d520d30b14");
        public static readonly Guid Viscosity = new Guid("f0bf01f1-53e2-430d-8b4b-7fcb2c09bdb7");
        public static readonly Guid Strain = new Guid("baa0d1bc-3453-4e95-be2e-71fe626a3cb0");
        public static readonly Guid RecoverableStrain = new Guid("11ccc2ed-5d00-44bb-b1b2-65cc037678c8");
        public static readonly Guid ShearRate = new Guid("dc14dde1-e027-445e-b2e2-289aa2cddda6");
        public static readonly Guid EPrime = new Guid("f30fd18c-7980-4830-945e-7bb0e9fb9660");
        public static readonly Guid EDoublePrime = new Guid("ae0069f1-943f-4f3b-8fbd-2f6cc6e9617e");
        public static readonly Guid EStar = new Guid("942cba86-d540-466b-813b-53c340465cd8");
        public static readonly Guid DPrime = new Guid("5bb30660-15c8-44b1-a4cc-b82d389b574e");
        public static readonly Guid DDoublePrime = new Guid("49c6c140-aa06-432d-8087-9ef33b5a9db2");
        public static readonly Guid ExtensionalStrain = new Guid("a996f85d-9d05-4b3e-a36d-8ea48da3a02e");
        public static readonly Guid ExtensionalStress = new Guid("a5a32ad6-0e5f-4695-ae89-90f4f280c25d");
        public static readonly Guid Modulus = new Guid("c9fe550a-f766-409d-8564-6b6b1f4c8b55");
        public static readonly Guid ExtensionalModulus = new Guid("0d6b3435-175d-4a79-ad97-3c8c4a59a0ab");
        public static readonly Guid HenckyRate = new Guid("645e33ad-409d-4588-a539-046f643a9551");
        public static readonly Guid ExtensionalViscosity = new Guid("d74174f7-dbc0-4f08-b393-bfb966a25d0a");
        public static readonly Guid HenckyStrain = new Guid("39aae6e0-5457-42bd-b4f2-f7ca4ec30539");
        public static readonly Guid ExtensionalForce = new Guid("e309a950-8324-4f70-a5ba-fc22772d94b7");
    }

    public interface IVariablesHandler
    {
    }

    public interface IVariablePreferences
    {
    }
}
