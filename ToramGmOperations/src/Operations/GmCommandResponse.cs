/*
 * Converts one GM command response between its typed properties and a Photon parameter dictionary
 * keyed by byte codes. SetValue reads a received dictionary: the avatar ID and command ID must be
 * present, each other key is read only when present, and SetClass then decodes the byte-array and
 * nested-dictionary entries into item, orb, material, time and proficiency objects. GetPacket goes
 * the other way. It writes the required keys, then the scalar and collection keys that are
 * non-zero or non-null, and finally GetClass encodes the same nested objects. Each property uses
 * the same key in both directions.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.Packet;
using Toram.Common.Items;
using Toram.Common.Orbs;
using Toram.Common.Parameters;

namespace Toram.Gm.Operations
{
    public class GmCommandResponse : PacketBase
    {
        public GmCommandResponse() { }

        public GmCommandResponse(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// The operation code is fixed by GmOperationCode.Command and is never read from the
        /// parameter dictionary.
        /// </summary>
        public override byte Code { get { return (byte)GmOperationCode.Command; } }

        /// <summary>
        /// アバターのユニークID
        /// </summary>
        [PacketParameter(Code = 0x01)]
        public int AvatarUuid { get; set; }

        /// <summary>
        /// コマンドID
        /// </summary>
        [PacketParameter(Code = (byte)GmParameterKeys.CommandId)]
        public byte CommandId { get; set; }

        /// <summary>
        /// アイテムリスト
        /// </summary>
        [PacketClass(Code = 0x94, IsOptional = true)]
        public ItemData[] ItemList { get; set; }

        /// <summary>
        /// オーブリスト
        /// </summary>
        [PacketClass(Code = 0xe7, IsOptional = true)]
        public OrbItemData[] OrbItemList { get; set; }

        /// <summary>
        /// オーブ装備リスト
        /// </summary>
        [PacketClass(Code = 0x47, IsOptional = true)]
        public OrbEquipItemData[] OrbEquipList { get; set; }

        /// <summary>
        /// レベル
        /// </summary>
        [PacketParameter(Code = 0x1d, IsOptional = true)]
        public short Level { get; set; }

        /// <summary>
        /// 所持金
        /// </summary>
        [PacketParameter(Code = 0x1c, IsOptional = true)]
        public int Gold { get; set; }

        /// <summary>
        /// ステータスポイント
        /// </summary>
        [PacketParameter(Code = 0x27, IsOptional = true)]
        public short StatusPoint { get; set; }

        /// <summary>
        /// スキルポイント
        /// </summary>
        [PacketParameter(Code = 0x28, IsOptional = true)]
        public short SkillPoint { get; set; }

        /// <summary>
        /// シナリオ進行度
        /// </summary>
        [PacketParameter(Code = (byte)GmParameterKeys.ScenarioProgress, IsOptional = true)]
        public int ScenarioProgress { get; set; }

        /// <summary>
        /// ミッションID
        /// </summary>
        [PacketParameter(Code = 0x9a, IsOptional = true)]
        public int MissionId { get; set; }

        /// <summary>
        /// スキルリスト
        /// </summary>
        [PacketParameter(Code = 0x66, IsOptional = true)]
        public Dictionary<short, byte> SkillList { get; set; }

        /// <summary>
        /// コンボポイント
        /// </summary>
        [PacketParameter(Code = 0xdd, IsOptional = true)]
        public byte ComboPoint { get; set; }

        /// <summary>
        /// シナリオチケットの数
        /// </summary>
        [PacketParameter(Code = 0xc3, IsOptional = true)]
        public int Value { get; set; }

        /// <summary>
        /// パラメータ
        /// </summary>
        [PacketParameter(Code = 0x12, IsOptional = true)]
        public Dictionary<object, object> Params { get; set; }

        /// <summary>
        /// 座標
        /// </summary>
        [PacketParameter(Code = (byte)GmParameterKeys.Position, IsOptional = true)]
        public short[] Position { get; set; }

        /// <summary>
        /// チャンネルID
        /// </summary>
        [PacketParameter(Code = (byte)commonObject.Base.ChannelId, IsOptional = true)]
        public byte ChannelId { get; set; }

        /// <summary>
        /// 素材リスト
        /// </summary>
        [PacketParameter(Code = 0x93, IsOptional = true)]
        public MaterialData[] MaterialList { get; set; }

        /// <summary>
        /// 連続ログイン時間データ
        /// </summary>
        [PacketParameter(Code = 0xbf, IsOptional = true)]
        public TimeData ContinuousTime { get; set; }

        /// <summary>
        /// 合計ログイン時間データ
        /// </summary>
        [PacketParameter(Code = 0xc0, IsOptional = true)]
        public TimeData TotalTime { get; set; }

        /// <summary>
        /// トロフィー情報
        /// </summary>
        [PacketParameter(Code = 0xa2, IsOptional = true)]
        public byte[] TrophyData { get; set; }

        /// <summary>
        /// 熟練度関連のデータ
        /// </summary>
        [PacketClass(Code = 0x98, IsOptional = true)]
        public ProficiencyData ProficiencyData { get; set; }

        /// <summary>
        /// partsのクラスデータをセットする
        /// </summary>
        private void SetClass(Dictionary<byte, object> parameters)
        {
            //オーブリスト
            if (parameters.ContainsKey(0xe7))
            {
                // The entry must be a byte array, which BinaryBase.GetArray turns into OrbItemData
                // elements; a value of any other type makes the cast throw, and SetValue catches
                // that.
                OrbItemList = BinaryBase.GetArray<OrbItemData>((byte[])parameters[0xe7]);
            }
            //アイテム配列(アイテムリスト)
            if (parameters.ContainsKey(0x94))
            {
                ItemList = BinaryBase.GetArray<ItemData>((byte[])parameters[0x94]);
            }
            //オーブ装備配列(オーブ装備リスト)
            if (parameters.ContainsKey(0x47))
            {
                OrbEquipList = BinaryBase.GetArray<OrbEquipItemData>((byte[])parameters[0x47]);
            }
            //素材配列(素材リスト)
            if (parameters.ContainsKey(0x93))
            {
                MaterialList = BinaryBase.GetArray<MaterialData>((byte[])parameters[0x93]);
            }
            //連続ログイン時間データ
            if (parameters.ContainsKey(0xbf))
            {
                // Nested records arrive as Dictionary<object, object> rather than bytes, so they
                // go through the TimeData constructor instead of BinaryBase.
                ContinuousTime = new TimeData((Dictionary<object, object>)parameters[0xbf]);
            }
            //合計ログイン時間データ
            if (parameters.ContainsKey(0xc0))
            {
                TotalTime = new TimeData((Dictionary<object, object>)parameters[0xc0]);
            }
            //熟練度関連のデータ
            if (parameters.ContainsKey(0x98))
            {
                ProficiencyData = new ProficiencyData((Dictionary<object, object>)parameters[0x98]);
            }
        }

        /// <summary>
        /// partsのクラスデータを取り出す
        /// </summary>
        private void GetClass(Dictionary<byte, object> dictionary)
        {
            //オーブリスト
            if (OrbItemList != null)
            {
                // Lists are encoded back to byte arrays with BinaryBase.GetBinary, mirroring the
                // GetArray calls in SetClass. Dictionary.Add throws ArgumentException on a
                // duplicate key, so these keys must differ from every key GetPacket has already
                // added.
                dictionary.Add(0xe7, BinaryBase.GetBinary(OrbItemList));
            }

            //アイテムリスト
            if (ItemList != null)
            {
                dictionary.Add(0x94, BinaryBase.GetBinary(ItemList));
            }

            //オーブ装備配列(オーブ装備リスト)
            if (OrbEquipList != null)
            {
                dictionary.Add(0x47, BinaryBase.GetBinary(OrbEquipList));
            }

            //素材配列(素材リスト)
            if (MaterialList != null)
            {
                dictionary.Add(0x93, BinaryBase.GetBinary(MaterialList));
            }

            //連続ログイン時間データ
            if (ContinuousTime != null)
            {
                // Nested records are written as the dictionary their GetValue returns, which is
                // the same shape the TimeData constructor reads in SetClass.
                dictionary.Add(0xbf, ContinuousTime.GetValue());
            }

            //合計ログイン時間データ
            if (TotalTime != null)
            {
                dictionary.Add(0xc0, TotalTime.GetValue());
            }

            //熟練度関連のデータ
            if (ProficiencyData != null)
            {
                dictionary.Add(0x98, ProficiencyData.GetValue());
            }
        }

        /// <summary>
        /// Fills the properties from a received dictionary and returns true. It returns false, and
        /// sets IsValid to false, on the first missing required key or type mismatch. Properties
        /// assigned before the failure keep their new values.
        /// </summary>
        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                // This key is required, so a missing key throws KeyNotFoundException. The cast
                // unboxes, so the stored value must be a boxed int exactly; a boxed short or long
                // throws InvalidCastException even when the number fits.
                AvatarUuid = (int)parameters[0x01];
                // The command ID must be a boxed byte; a boxed int holding the same number fails
                // the unbox.
                CommandId = (byte)parameters[(byte)GmParameterKeys.CommandId];
                // Optional keys are checked first, so an absent key leaves the property at its
                // current value, which is 0 on a new instance.
                if (parameters.ContainsKey(0x1d))
                {
                    Level = (short)parameters[0x1d];
                }
                if (parameters.ContainsKey(0x1c))
                {
                    Gold = (int)parameters[0x1c];
                }
                if (parameters.ContainsKey(0x27))
                {
                    StatusPoint = (short)parameters[0x27];
                }
                if (parameters.ContainsKey(0x28))
                {
                    SkillPoint = (short)parameters[0x28];
                }
                if (parameters.ContainsKey(0x66))
                {
                    // The cast keeps the received dictionary object itself, so later changes made
                    // through either reference are seen by both. The runtime type must be exactly
                    // Dictionary<short, byte>.
                    SkillList = (Dictionary<short, byte>)parameters[0x66];
                }
                if (parameters.ContainsKey((byte)GmParameterKeys.ScenarioProgress))
                {
                    ScenarioProgress = (int)parameters[(byte)GmParameterKeys.ScenarioProgress];
                }
                if (parameters.ContainsKey(0x9a))
                {
                    MissionId = (int)parameters[0x9a];
                }
                if (parameters.ContainsKey(0xdd))
                {
                    ComboPoint = (byte)parameters[0xdd];
                }
                if (parameters.ContainsKey(0xc3))
                {
                    Value = (int)parameters[0xc3];
                }
                if (parameters.ContainsKey(0x12))
                {
                    // Params holds whatever nested dictionary was received, with no per-entry
                    // checks.
                    Params = (Dictionary<object, object>)parameters[0x12];
                }
                if (parameters.ContainsKey((byte)GmParameterKeys.Position))
                {
                    Position = (short[])parameters[(byte)GmParameterKeys.Position];
                }
                if (parameters.ContainsKey((byte)commonObject.Base.ChannelId))
                {
                    ChannelId = (byte)parameters[(byte)commonObject.Base.ChannelId];
                }
                if (parameters.ContainsKey(0xa2))
                {
                    TrophyData = (byte[])parameters[0xa2];
                }

                // Class-typed entries are decoded last. An exception there also lands in the catch
                // below, after all scalar properties have been set.
                SetClass(parameters);

                return true;
            }
            catch
            {
                // Assigns false to IsValid and returns that same false.
                return IsValid = false;
            }
        }

        /// <summary>
        /// Builds the outgoing dictionary in three steps: the avatar and command IDs always, the
        /// other values only when set, and then the encoded class data from GetClass.
        /// </summary>
        public override Dictionary<byte, object> GetPacket()
        {
            Dictionary<byte, object> hashtable = new Dictionary<byte, object>();
            // Both IDs are written even when 0, because SetValue on the receiving side fails
            // without them.
            hashtable.Add(0x01, AvatarUuid);
            hashtable.Add((byte)GmParameterKeys.CommandId, CommandId);
            // Zero means unset here. With Level = 0, key 0x1d is left out, and a receiver running
            // SetValue keeps its default 0, so the value still reads as 0. A negative level is
            // non-zero, so it is sent.
            if (Level != 0)
            {
                hashtable.Add(0x1d, Level);
            }
            if (Gold != 0)
            {
                hashtable.Add(0x1c, Gold);
            }
            if (StatusPoint != 0)
            {
                hashtable.Add(0x27, StatusPoint);
            }
            if (SkillPoint != 0)
            {
                hashtable.Add(0x28, SkillPoint);
            }
            // Reference-type values are sent whenever they are non-null; an empty dictionary or
            // array is non-null and is still sent.
            if (SkillList != null)
            {
                hashtable.Add(0x66, SkillList);
            }
            if (ScenarioProgress != 0)
            {
                hashtable.Add((byte)GmParameterKeys.ScenarioProgress, ScenarioProgress);
            }
            if (MissionId != 0)
            {
                hashtable.Add(0x9a, MissionId);
            }
            if (ComboPoint != 0)
            {
                hashtable.Add(0xdd, ComboPoint);
            }
            if (Value != 0)
            {
                hashtable.Add(0xc3, Value);
            }
            if (Params != null)
            {
                hashtable.Add(0x12, Params);
            }
            if (Position != null)
            {
                hashtable.Add((byte)GmParameterKeys.Position, Position);
            }
            // ChannelId 0 is omitted in the same way as the numeric fields above.
            if (ChannelId != 0)
            {
                hashtable.Add((byte)commonObject.Base.ChannelId, ChannelId);
            }
            if (TrophyData != null)
            {
                hashtable.Add(0xa2, TrophyData);
            }

            // Adds the list, time and proficiency entries to the same dictionary after the scalar
            // keys.
            this.GetClass(hashtable);

            return hashtable;
        }
    }
}
