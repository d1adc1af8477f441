/*
 * Reads and writes a fixed set of named extended properties (XProperties) on VectorDraw figures.
 * SetWCXD stamps a figure once with nine values, then the GetWC functions read single values back
 * as strings and the SetWC functions overwrite single values. Each property name is obtained by
 * passing a key such as "EQUIP_ID" to My.Application.Strings.SYSVAR, so reads and writes meet only
 * if they use the same key. Apart from SetWCXD and two branches in SetWCASSOC, SetWCSRC and
 * SetWCDST, the functions never create a property, so a figure is normally stamped by SetWCXD
 * before its values can be set. A missing figure, an empty property list, an absent key or a null
 * value yields null from a getter (GetWCEntity_Type throws on a null figure) and false from a
 * setter.
 */
using System;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.Constants;
using VectorDraw.Generics;
using VectorDraw.Professional.vdCollections;

namespace AldaVio
{
  /// <summary>
  /// Holds only static members, so callers use it without creating an instance; every method works
  /// on the figure passed to it and keeps no per-figure state here.
  /// </summary>
  public class XDataFunctions {
    #region "VARIABLES"
		const String ModuleName = "modXData";
	  
	  #region "ALDAVIO XDATA"
      
      /// <summary>
      /// Plain value type with one string per stored value; its CloseSet field lines up with the
      /// value GetWCCloseSet returns, which SetWCXD stores under the VERSION key.
      /// </summary>
      public struct XDBuf
      {
        public String EquipType;
        public String DB_Ref_1;
        public String DB_Ref_2;
        public String DB_Ref_3;
        public String DB_Ref_4;
        public String Assoc;
        public String SRC;
        public String DST;
        public String CloseSet;
      }
      public static XDataFunctions.XDBuf m_XDBuf;
	  
      #endregion //XDATA
    #endregion //VARIABLES
    
    #region "FUNCTIONS"
		#region "SET FUNCTIONS"
      /// <summary>
      /// Writes all nine properties in one pass, but only on a figure that does not yet carry the
      /// ENTITY_TYPE property; calling it twice on the same figure leaves the first set of values
      /// untouched.
      /// </summary>
      public static void SetWCXD(vdFigure Ent, String Entity_Type, String DB_Ref_1, String DB_Ref_2, String DB_Ref_3, String DB_Ref_4, String Assoc, String SRC, String DST, String Version)
      {
      vdXProperty Xpp;
      UInt32 ErrStatus = 0;
      
          // The ENTITY_TYPE property serves as the marker of an already stamped figure; when the
          // list is empty the lookup is skipped and stamping goes ahead.
          if ((Ent.XProperties.Count != 0)) {
              Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("ENTITY_TYPE", ref ErrStatus));
              if ((Xpp != null)) return;
          }
      
          // The properties are added in a fixed order: entity type, the four DB references,
          // associations, source, destination, version. The DB_Ref_1..4 arguments land under
          // EQUIP_ID, MODEL_ID, COMPONENT_ID and POINT_ID, which the GetWCDB_REF_n and
          // SetWCDB_REF_n pairs read and write.
          Xpp = Ent.XProperties.Add(My.Application.Strings.SYSVAR("ENTITY_TYPE", ref ErrStatus));
          // A null argument is stored as String.Empty, so a figure stamped here never holds a null
          // value; passing null for Entity_Type stores "" and GetWCEntity_Type later returns ""
          // rather than null.
          Xpp.PropValue = Entity_Type ?? String.Empty;
      
          Xpp = Ent.XProperties.Add(My.Application.Strings.SYSVAR("EQUIP_ID", ref ErrStatus));
          Xpp.PropValue = DB_Ref_1 ?? String.Empty;
      
          Xpp = Ent.XProperties.Add(My.Application.Strings.SYSVAR("MODEL_ID", ref ErrStatus));
          Xpp.PropValue = DB_Ref_2 ?? String.Empty;
      
          Xpp = Ent.XProperties.Add(My.Application.Strings.SYSVAR("COMPONENT_ID", ref ErrStatus));
          Xpp.PropValue = DB_Ref_3 ?? String.Empty;
      
          Xpp = Ent.XProperties.Add(My.Application.Strings.SYSVAR("POINT_ID", ref ErrStatus));
          Xpp.PropValue = DB_Ref_4 ?? String.Empty;
      
          Xpp = Ent.XProperties.Add(My.Application.Strings.SYSVAR("ASSOCIATIONS", ref ErrStatus));
          Xpp.PropValue = Assoc ?? String.Empty;
      
          Xpp = Ent.XProperties.Add(My.Application.Strings.SYSVAR("SIGNAL_RECEIVE_CONN", ref ErrStatus));
          Xpp.PropValue = SRC ?? String.Empty;
      
          Xpp = Ent.XProperties.Add(My.Application.Strings.SYSVAR("DESTINATION", ref ErrStatus));
          Xpp.PropValue = DST ?? String.Empty;
      
          // Version is written under the VERSION key; GetWCCloseSet reads this same key back.
          Xpp = Ent.XProperties.Add(My.Application.Strings.SYSVAR("VERSION", ref ErrStatus));
          Xpp.PropValue = Version ?? String.Empty;
      }
      #endregion
    
        #region "GET FUNCTIONS"
      /// <summary>
      /// Reads the ENTITY_TYPE value. Unlike the other getters it throws on a null figure instead
      /// of returning null, so callers that may hold no figure must check first.
      /// </summary>
      public static String GetWCEntity_Type(vdFigure Ent)
      {
          vdXProperty Xpp = default(vdXProperty);
          UInt32 ErrStatus=0;
          if ((Ent == null)) {
              throw new NullReferenceException("Ent");
          }
          else if ((Ent.XProperties.Count == 0)) {
              return null;
          }
          else {
              Xpp =  Ent.XProperties.FindName(My.Application.Strings.SYSVAR("ENTITY_TYPE", ref ErrStatus));
              if ((Xpp == null)) {
                  return null;
              }
              // The value is looked up a second time with the same key, and a null from either
              // lookup returns null.
              Xpp =  Ent.XProperties.FindName(My.Application.Strings.SYSVAR("ENTITY_TYPE", ref ErrStatus));
              if ((Xpp == null)) return null;
              if ((Xpp.PropValue == null)) return null;
              // PropValue is converted with ToString, so a non-string value comes back in its
              // string form.
              return Xpp.PropValue.ToString();
          }
      }
      /// <summary>
      /// Reads the EQUIP_ID value that SetWCXD stored from DB_Ref_1; null figure, empty list,
      /// absent key or null value all return null.
      /// </summary>
      public static String GetWCDB_REF_1(vdFigure Ent)
      {
        vdXProperty Xpp = null;
          UInt32 ErrStatus=0;
          if ((Ent == null)) return null;
          if ((Ent.XProperties.Count == 0)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("EQUIP_ID", ref ErrStatus));
          if ((Xpp == null)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("EQUIP_ID", ref ErrStatus));
          if ((Xpp == null)) return null;
          if ((Xpp.PropValue == null)) return null;
        
        return Xpp.PropValue.ToString();
      }
      /// <summary>
      /// Reads the MODEL_ID value stored from DB_Ref_2, with the same null rules as GetWCDB_REF_1.
      /// </summary>
      public static String GetWCDB_REF_2(vdFigure Ent)
      {
        vdXProperty Xpp = null;
          UInt32 ErrStatus=0;
          if ((Ent == null)) return null;
          if ((Ent.XProperties.Count == 0)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("MODEL_ID", ref ErrStatus));
          if ((Xpp == null)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("MODEL_ID", ref ErrStatus));
          if ((Xpp == null)) return null;
          if ((Xpp.PropValue == null)) return null;

          return Xpp.PropValue.ToString();
      }
      /// <summary>
      /// Reads the COMPONENT_ID value stored from DB_Ref_3, with the same null rules.
      /// </summary>
      public static String GetWCDB_REF_3(vdFigure Ent)
      {
        vdXProperty Xpp = null;
        UInt32 ErrStatus=0;
          if ((Ent == null)) return null;
          if ((Ent.XProperties.Count == 0)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("COMPONENT_ID", ref ErrStatus));
          if ((Xpp == null)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("COMPONENT_ID", ref ErrStatus));
          if ((Xpp == null)) return null;
          if ((Xpp.PropValue == null)) return null;
          return Xpp.PropValue.ToString();
      }
      /// <summary>
      /// Reads the POINT_ID value stored from DB_Ref_4, with the same null rules.
      /// </summary>
      public static String GetWCDB_REF_4(vdFigure Ent)
      {
        vdXProperty Xpp = null;
        UInt32 ErrStatus=0;
          if ((Ent == null)) return null;
          if ((Ent.XProperties.Count == 0)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("POINT_ID", ref ErrStatus));
          if ((Xpp == null)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("POINT_ID", ref ErrStatus));
          if ((Xpp == null)) return null;
          if ((Xpp.PropValue == null)) return null;
        
        return Xpp.PropValue.ToString();
      }
      /// <summary>
      /// Reads the ASSOCIATIONS value stored from Assoc by SetWCXD or later by SetWCASSOC.
      /// </summary>
      public static String GetWCASSOC(vdFigure Ent)
      {
        vdXProperty Xpp = null;
        UInt32 ErrStatus=0;
          if ((Ent == null)) return null;
          if ((Ent.XProperties.Count == 0)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("ASSOCIATIONS", ref ErrStatus));
          if ((Xpp == null)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("ASSOCIATIONS", ref ErrStatus));
          if ((Xpp == null)) return null;
          if ((Xpp.PropValue == null)) return null;
          return Xpp.PropValue.ToString();
      }
      /// <summary>
      /// Reads the SIGNAL_RECEIVE_CONN value, written from SRC by SetWCXD and by SetWCSRC.
      /// </summary>
      public static String GetWCSRC(vdFigure Ent)
      {
        vdXProperty Xpp = null;
        UInt32 ErrStatus=0;
          if ((Ent == null)) return null;
          if ((Ent.XProperties.Count == 0)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("SIGNAL_RECEIVE_CONN", ref ErrStatus));
          if ((Xpp == null)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("SIGNAL_RECEIVE_CONN", ref ErrStatus));
          if ((Xpp == null)) return null;
          if ((Xpp.PropValue == null)) return null;
          return Xpp.PropValue.ToString();
      }
      /// <summary>
      /// Reads the DESTINATION value, written from DST by SetWCXD and by SetWCDST.
      /// </summary>
      public static String GetWCDST(vdFigure Ent)
      {
        vdXProperty Xpp = null;
          UInt32 ErrStatus=0;
          if ((Ent == null)) return null;
          if ((Ent.XProperties.Count == 0)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("DESTINATION", ref ErrStatus));
          if ((Xpp == null)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("DESTINATION", ref ErrStatus));
          if ((Xpp == null)) return null;
          if ((Xpp.PropValue == null)) return null;
        
        return Xpp.PropValue.ToString();
      }
      /// <summary>
      /// Returns the value stored under the VERSION key, not a separate close-set property.
      /// </summary>
      public static String GetWCCloseSet(vdFigure Ent)
      {
        vdXProperty Xpp = null;
          UInt32 ErrStatus=0;
          if ((Ent == null)) return null;
          if ((Ent.XProperties.Count == 0)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("VERSION", ref ErrStatus));
          if ((Xpp == null)) return null;
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("VERSION", ref ErrStatus));
          if ((Xpp == null)) return null;

          if ((Xpp.PropValue == null)) return null;
          // The result is upper-cased with the current culture, so a stored "ab" comes back as
          // "AB"; the stored value itself is not changed.
          return Xpp.PropValue.ToString().ToUpper();
      }
      #endregion
    
        #region "SET FUNCTIONS"
      /// <summary>
      /// Overwrites EQUIP_ID only when the figure already carries it and returns whether the write
      /// happened. A null Value is stored as null, unlike SetWCXD, so GetWCDB_REF_1 then returns
      /// null.
      /// </summary>
      public static Boolean SetWCDB_REF_1(vdFigure Ent, String Value)
      {
      Boolean SetWCDB_REF_1_Result = default(Boolean); //default
      vdXProperty Xpp = default(vdXProperty);
      UInt32 ErrStatus=0;
          if ((Ent == null)) {
              SetWCDB_REF_1_Result = false;
              return SetWCDB_REF_1_Result;
          }
          // With no extended properties the result keeps its default of false; nothing is added.
          if ((Ent.XProperties.Count == 0)) {
              return SetWCDB_REF_1_Result;
          }
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("EQUIP_ID", ref ErrStatus));
          if ((Xpp == null)) {
              SetWCDB_REF_1_Result = false;
          }
          else {
              Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("EQUIP_ID", ref ErrStatus));
              if ((Xpp == null)) {
                  SetWCDB_REF_1_Result = false;
              }
              else {
                  // Ent.Update() follows the write; among the setters only the four SetWCDB_REF_n
                  // functions make this call.
                  Xpp.PropValue = Value;
                  Ent.Update();
                  SetWCDB_REF_1_Result = true;
              }
          }
          return SetWCDB_REF_1_Result;
      }
      /// <summary>
      /// Same pattern as SetWCDB_REF_1 for the MODEL_ID property.
      /// </summary>
      public static Boolean SetWCDB_REF_2(vdFigure Ent, String Value)
      {
      Boolean SetWCDB_REF_2_Result = default(Boolean); //default
      vdXProperty Xpp = default(vdXProperty);
      UInt32 ErrStatus=0;
          if ((Ent == null)) {
              SetWCDB_REF_2_Result = false;
              return SetWCDB_REF_2_Result;
          }
          if ((Ent.XProperties.Count == 0)) {
              return SetWCDB_REF_2_Result;
          }
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("MODEL_ID", ref ErrStatus));
          if ((Xpp == null)) {
              SetWCDB_REF_2_Result = false;
          }
          else {
              Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("MODEL_ID", ref ErrStatus));
              if ((Xpp == null)) {
                  SetWCDB_REF_2_Result = false;
              }
              else {
                  Xpp.PropValue = Value;
                  Ent.Update();
                  SetWCDB_REF_2_Result = true;
              }
          }
        
          return SetWCDB_REF_2_Result;
      }
      /// <summary>
      /// Same pattern as SetWCDB_REF_1 for the COMPONENT_ID property.
      /// </summary>
      public static Boolean SetWCDB_REF_3(vdFigure Ent, String Value)
      {
      Boolean SetWCDB_REF_3_Result = default(Boolean); //default
      vdXProperty Xpp = default(vdXProperty);
      UInt32 ErrStatus=0;
          if ((Ent == null)) {
              SetWCDB_REF_3_Result = false;
              return SetWCDB_REF_3_Result;
          } 
          if ((Ent.XProperties.Count == 0)) {
              return SetWCDB_REF_3_Result;
          }
          Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("COMPONENT_ID", ref ErrStatus));
          if ((Xpp == null)) {
              SetWCDB_REF_3_Result = false;
          }
          else {
              Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("COMPONENT_ID", ref ErrStatus));
              if ((Xpp == null)) {
                  SetWCDB_REF_3_Result = false;
              } else {
                  Xpp.PropValue = Value;
                  Ent.Update();
                  SetWCDB_REF_3_Result = true;
              }
          }
          return SetWCDB_REF_3_Result;
      }
      /// <summary>
      /// Same outcome as the other SetWCDB_REF functions for POINT_ID, reached through one if/else
      /// chain: null figure or empty list leaves the result false, and the return value is true
      /// only after the write and Update.
      /// </summary>
      public static Boolean SetWCDB_REF_4(vdFigure Ent, String Value)
      {
      Boolean SetWCDB_REF_4_Result = default(Boolean); //default
      vdXProperty Xpp = default(vdXProperty);
        UInt32 ErrStatus=0;
          if ((Ent == null)) {
              SetWCDB_REF_4_Result = false;
          }
          else if ((Ent.XProperties.Count == 0)) {
              //do nothing 
          }
          else {
              Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("POINT_ID", ref ErrStatus));
              if ((Xpp == null)) {
                  SetWCDB_REF_4_Result = false;
              }
              else {
                  Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("POINT_ID", ref ErrStatus));
                  if ((Xpp == null)) {
                      // Returns false directly here, the same result as the other failing
                      // branches.
                      return false;
                  }
                  Xpp.PropValue = Value;
                  Ent.Update();
                  SetWCDB_REF_4_Result = true;
              }
          }
          return SetWCDB_REF_4_Result;
      }
      /// <summary>
      /// Overwrites ASSOCIATIONS and returns true, or returns false for a null figure, an empty
      /// list or an absent key. It does not call Ent.Update().
      /// </summary>
      public static Boolean SetWCASSOC(vdFigure Ent, String Value)
      {
      Boolean SetWCASSOC_Result = default(Boolean); //default
      vdXProperty Xpp = default(vdXProperty);
      UInt32 ErrStatus=0;
          if ((Ent == null)) {
            SetWCASSOC_Result = false;
          } else if ((Ent.XProperties.Count == 0)) {
            SetWCASSOC_Result = false;
          } else {
                Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("ASSOCIATIONS", ref ErrStatus));
              if ((Xpp == null)) {
                  SetWCASSOC_Result = false;
              }
              else {
                  Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("ASSOCIATIONS", ref ErrStatus));
                  // When this second lookup finds nothing, the ASSOCIATIONS property is added and
                  // given the value; since the first lookup has already found it, the usual path
                  // is the plain overwrite below.
                  if ((Xpp == null)) {
                      Xpp = Ent.XProperties.Add(My.Application.Strings.SYSVAR("ASSOCIATIONS", ref ErrStatus));
                      Xpp.PropValue = Value;
                  }
                  else {
                      Xpp.PropValue = Value;
                  }
                  SetWCASSOC_Result = true;
              }
          }
                return SetWCASSOC_Result;
      }
      /// <summary>
      /// Overwrites SIGNAL_RECEIVE_CONN under the same rules as SetWCASSOC, returning false as soon
      /// as the first lookup misses.
      /// </summary>
      public static Boolean SetWCSRC(vdFigure Ent, String Value)
      {
          Boolean SetWCSRC_Result = default(Boolean); //default
          vdXProperty Xpp = default(vdXProperty);
          UInt32 ErrStatus=0;
          if ((Ent == null)) {
              SetWCSRC_Result = false;
          }
          else if ((Ent.XProperties.Count == 0)) {
              SetWCSRC_Result = false;
          }
          else {
              Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("SIGNAL_RECEIVE_CONN", ref ErrStatus));
              if ((Xpp == null)) {
                  SetWCSRC_Result = false;
                  return SetWCSRC_Result;
              }
              Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("SIGNAL_RECEIVE_CONN", ref ErrStatus));
              // As in SetWCASSOC, an empty second lookup adds the property before writing, so the
              // function returns true on both branches.
              if ((Xpp == null)) {
                  Xpp = Ent.XProperties.Add(My.Application.Strings.SYSVAR("SIGNAL_RECEIVE_CONN", ref ErrStatus));
                  Xpp.PropValue = Value;
              }
              else {
                  Xpp.PropValue = Value;
              }
              SetWCSRC_Result = true;
          }
          return SetWCSRC_Result;
      }
      /// <summary>
      /// Overwrites DESTINATION under the same rules as SetWCSRC; it does not call Ent.Update(), so
      /// any refresh is left to the caller.
      /// </summary>
      public static Boolean SetWCDST(vdFigure Ent, String Value)
      {
      Boolean SetWCDST_Result = default(Boolean); //default
      vdXProperty Xpp = default(vdXProperty);
      UInt32 ErrStatus=0;
          if ((Ent == null)) {
            SetWCDST_Result = false;
          } else if ((Ent.XProperties.Count == 0)) {
            SetWCDST_Result = false;
          } else {
              Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("DESTINATION", ref ErrStatus));
              if ((Xpp == null)) {
                SetWCDST_Result = false;
                return SetWCDST_Result;
              }
              Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR("DESTINATION", ref ErrStatus));
              // A miss on this second lookup adds DESTINATION; either branch ends with the new
              // value stored and true returned.
              if ((Xpp == null)) {
                Xpp = Ent.XProperties.Add(My.Application.Strings.SYSVAR("DESTINATION", ref ErrStatus));
                Xpp.PropValue = Value;
              }
              else {
                Xpp.PropValue = Value;
              }
              SetWCDST_Result = true;
          }
          return SetWCDST_Result;
      }
      /// <summary>
      /// Setters of the links and names other pieces clear on a figure (cable, wire, system name,
      /// cable system name, discipline, lookup, lookup click, user 2). Like SetWCDST they write only
      /// a property the figure already has; otherwise they return false.
      /// </summary>
      public static Boolean SetWCCABLE(vdFigure Ent, String Value) { return SetExisting(Ent, "CABLE", Value); }
      /// <summary>
      /// Each wrapper passes its fixed key to SetExisting, so adding another setter of this kind
      /// needs only a new one-line wrapper with its key.
      /// </summary>
      public static Boolean SetWCWIRE(vdFigure Ent, String Value) { return SetExisting(Ent, "WIRE", Value); }
      public static Boolean SetWCSysName(vdFigure Ent, String Value) { return SetExisting(Ent, "SYSNAME", Value); }
      public static Boolean SetWCCabSysName(vdFigure Ent, String Value) { return SetExisting(Ent, "CAB_SYSNAME", Value); }
      public static Boolean SetWCDiscipline(vdFigure Ent, String Value) { return SetExisting(Ent, "DISCIPLINE", Value); }
      public static Boolean SetWCLookup(vdFigure Ent, String Value) { return SetExisting(Ent, "LOOKUP", Value); }
      public static Boolean SetLookUpClick(vdFigure Ent, String Value) { return SetExisting(Ent, "LOOKUP_CLICK", Value); }
      public static Boolean SetWCUser2(vdFigure Ent, String Value) { return SetExisting(Ent, "USER2", Value); }

      /// <summary>
      /// Shared body of the wrappers above: resolves Name through SYSVAR, writes Value into an
      /// existing property and reports success. It never adds a property and does not call
      /// Ent.Update().
      /// </summary>
      private static Boolean SetExisting(vdFigure Ent, String Name, String Value)
      {
          UInt32 ErrStatus = 0;
          // The null test runs first, so Ent.XProperties is read only for a non-null figure thanks
          // to short-circuit evaluation.
          if ((Ent == null) || (Ent.XProperties.Count == 0)) return false;
          vdXProperty Xpp = Ent.XProperties.FindName(My.Application.Strings.SYSVAR(Name, ref ErrStatus));
          if ((Xpp == null)) return false;
          // Value is stored as given, null included; a later read of that property would then see
          // a null PropValue.
          Xpp.PropValue = Value;
          return true;
      }
      #endregion 
    #endregion 
  }
}
