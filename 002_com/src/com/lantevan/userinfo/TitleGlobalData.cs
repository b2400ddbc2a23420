/*
 * Holds two 32-bit counters, KillZombieAmount and GunTec, and reads or writes them as a Thrift
 * struct, with IDs 1 and 2 both carried as I32. Setters flag each assignment in __isset, Write
 * sends only flagged values, and Read flags whatever it decodes.
 */
namespace com.lantevan.userinfo
{
  [System.Serializable]
  public class TitleGlobalData : Thrift.Protocol.TBase
  {
    private int _killZombieAmount;
    private int _gunTec;

    /// <summary>
    /// Flags start false in a new object, and this code never sets them back to false.
    /// </summary>
    [System.Serializable]
    public struct Isset
    {
      public bool killZombieAmount;
      public bool gunTec;
    }

    public int KillZombieAmount
    {
      get
      {
        return _killZombieAmount;
      }
      set
      {
        __isset.killZombieAmount = true;
        this._killZombieAmount = value;
      }
    }

    public int GunTec
    {
      get
      {
        return _gunTec;
      }
      set
      {
        __isset.gunTec = true;
        this._gunTec = value;
      }
    }


    public Isset __isset;

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // A field with ID 1 or 2 but a non-I32 type is skipped rather than converted, so the
        // property keeps its previous value and flag.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              KillZombieAmount = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GunTec = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TitleGlobalData");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // An unassigned counter is left off the wire entirely instead of being sent as 0; for
      // example, with only GunTec = 3 set, just field 2 is written.
      if (__isset.killZombieAmount) {
        field.Name = "killZombieAmount";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(KillZombieAmount);
        oprot.WriteFieldEnd();
      }
      if (__isset.gunTec) {
        field.Name = "gunTec";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GunTec);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows both counters even when unset, in which case each reads 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TitleGlobalData(");
      __sb.Append("KillZombieAmount: ");
      __sb.Append(KillZombieAmount);
      __sb.Append(",GunTec: ");
      __sb.Append(GunTec);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
