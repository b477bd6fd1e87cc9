/*
 * Carries the GM request that gives a housing object, as an object ID int and an optional
 * held-count byte. GetValue always writes the object ID and writes the count only when it is above
 * 0. SetValue requires the object ID and reads the count only when present.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmHouseGetObject : UnityHashBase
    {
        public GmHouseGetObject() { }

        public GmHouseGetObject(Dictionary<object, object> parameters) : base(parameters)
        {
        }

        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code
        {
            get { return (byte)GmOperationCode.HouseGetObject; }
        }

        /// <summary>
        /// オブジェクトID
        /// </summary>
        public int ObjId { get; set; }

        /// <summary>
        /// アイテム所持数
        /// </summary>
        public byte Num { get; set; }


        /// <summary>
        /// ハッシュを返却
        /// </summary>
        public override Dictionary<object, object> GetValue()
        {
            // Num is a byte, so the greater-than-zero test only drops 0, and a count from 1 to 255
            // is sent as is.
            Dictionary<object, object> res = new Dictionary<object, object>();

            //アイテム種別ID
            res.Add((byte)GmParameterKeys.ObjItemId, ObjId);

            //アイテム所持数
            if (Num >0 ) res.Add((byte)GmParameterKeys.HouseObjCollectedItemNum, Num);

            return res;
        }

        /// <summary>
        /// ハッシュをセット
        /// </summary>
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                //アイテム種別ID
                ObjId = (int)parameters[(byte)GmParameterKeys.ObjItemId];

                //アイテム所持数
                if (parameters.ContainsKey((byte)GmParameterKeys.HouseObjCollectedItemNum)) {
                    // When the count key is absent, Num keeps its previous value, which is 0 on a
                    // fresh instance.
                    Num = (byte)parameters[(byte)GmParameterKeys.HouseObjCollectedItemNum];
                }
                return true;
            }
            catch
            {
                return IsValid = false ;
            }
        }
    }
}
