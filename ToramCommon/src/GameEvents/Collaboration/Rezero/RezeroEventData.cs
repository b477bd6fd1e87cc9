/*
 * Holds the collaboration event's saved data, one battle id, and converts it to and from a byte
 * stream. Serialize writes a count byte and then, for each DataCode below Max, the code byte
 * followed by that code's value. Deserialize walks the same layout and rejects any code it does
 * not know.
 */
using Garnorex.Photon.Binary;
using System.IO;
using System;

namespace Toram.Common.GameEvents.Collaboration.Rezero
{
    public class RezeroEventData : GameEventDataBase
    {
        /// <summary>
        /// Max is the count of real codes and is never written as a code. A code added before Max
        /// is written by Serialize, but Deserialize throws on it until it gets a matching branch.
        /// </summary>
        private enum DataCode : int
        {
            /// <summary>
            /// 戦場ID
            /// </summary>
            BattleHeldIndex,

            Max,
        }

        /// <summary>
        /// バージョン
        /// </summary>
		public const int RezeroVersion = 2019;
        public RezeroEventData() { }
        public RezeroEventData(byte[] serializeData) : base(serializeData) { }

        protected override bool VersionInitialize()
        {
            this.BattleHeldId = 0;
            return true;
        }

        public override byte EventType { get { return 16; } }

        /// <summary>
        /// バージョン
        /// </summary>
        public override int Version { get { return RezeroVersion; } }
        public override byte Code { get { return 199; } }
        public int BattleHeldId { get; set; }
        protected override void Serialize(MemoryStream ms)
        {
            // With the single code, the stream is byte 1, then byte 0, then BattleHeldId as
            // written by WriteInt.
            ms.WriteByte((byte)DataCode.Max);
            
            for (var i = 0; i < (int)DataCode.Max; i++)
            {
                BinaryBase.WriteByte(ms, (byte)i);

                if ((DataCode)(i) == DataCode.BattleHeldIndex)
                {
                    BinaryBase.WriteInt(ms, this.BattleHeldId);
                }
            }
        }
        protected override bool Deserialize(MemoryStream ms)
        {
            try
            {
                // ReadByte gives -1 on an empty stream, so the loop does not run and the method
                // returns true with BattleHeldId unchanged.
                var len = ms.ReadByte();
                for (var i = 0; i < len; i++)
                {
                    byte code = BinaryBase.ReadByte(ms);
                    if ((DataCode)code == DataCode.BattleHeldIndex)
                    {
                        this.BattleHeldId = BinaryBase.ReadInt(ms);
                    }
                    else
                    {
                        throw new Exception("Deserialize_Err:" + code);
                    }
                }
            }
            catch (Exception ex)
            {
                base.SetErrorMessage("Err:"+ex.StackTrace);
                return false;
            }
            return true;
        }
    }
}
