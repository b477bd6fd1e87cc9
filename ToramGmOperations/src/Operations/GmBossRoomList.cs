/*
 * Carries the GM request that looks for enterable boss rooms, identified by a field ID int and a
 * room ID byte. SetValue requires both keys, then passes the same dictionary to SetClass. GetValue
 * adds both entries and hands the result to GetClass before returning it. Any exception from the
 * reads or from SetClass is caught, which clears IsValid.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    /// <summary>
    /// 入場可能なBOSSルームを探す操作リクエストの送信クラス
    /// </summary>
    public class GmBossRoomList : UnityHashBase
    {
        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code
        {
            get { return (byte)GmOperationCode.BossRoomList; }
        }

        /// <summary>
        /// 空のコンストラクタ
        /// </summary>
        public GmBossRoomList() { }

        /// <summary>
        /// ハッシュからコンストラクタ
        /// </summary>
        /// <param name="parameters">ハッシュ</param>
        public GmBossRoomList(Dictionary<object, object> parameters) : base(parameters) { }
        
        /// <summary>
        /// フィールドID
        /// </summary>
        public int FieldId { get; set; }
        
        /// <summary>
        /// ルームID
        /// </summary>
        public byte RoomId { get; set; }

        #region クラス化ハッシュ用
        /// <summary>
        /// SetValue calls this only after FieldId and RoomId were read, passing the incoming
        /// dictionary.
        /// </summary>
        private void SetClass(Dictionary<object, object> parameters)
        {
        }

        /// <summary>
        /// GetValue calls this with the dictionary already holding FieldId and RoomId, so it can
        /// add further entries before the result is returned.
        /// </summary>
        private void GetClass(Dictionary<object, object> parameters)
        {
        }
        #endregion

        /// <summary>
        /// ミュニミュニハッシュをセット
        /// </summary>
        /// <param name="parameters">ミュニミュニハッシュ</param>
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            // RoomId must be boxed as byte. A room ID boxed as int throws, and SetValue returns
            // false with FieldId already updated.
            try
            {
                //フィールドID
                FieldId = (int)parameters[(byte)GmParameterKeys.FieldId];

                //ルームID
                RoomId = (byte)parameters[(byte)GmParameterKeys.RoomId];
                
                SetClass(parameters);

                return true;
            }
            catch
            {
                return (IsValid = false);
            }
        }
        /// <summary>
        /// ミュニミュニハッシュにして返却
        /// </summary>
        /// <returns>ミュニミュニハッシュ</returns>
        public override Dictionary<object, object> GetValue()
        {
            Dictionary<object, object> res = new Dictionary<object, object>();
            //フィールドID
            res.Add((byte)GmParameterKeys.FieldId, FieldId);

            //ルームID
            res.Add((byte)GmParameterKeys.RoomId, RoomId);
            
            GetClass(res);

            return res;
        }
    }
}
