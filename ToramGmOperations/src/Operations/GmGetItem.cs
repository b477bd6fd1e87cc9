/*
 * Converts an item grant between typed properties and a Dictionary<object, object>: an item ID, a
 * count and an optional ItemData record. Every key is optional. SetValue reads only the keys that
 * are present, and SetClass then decodes the 0x84 byte array into ItemData. GetValue writes a
 * non-zero ID and count, and GetClass encodes ItemData back to bytes under the same key. An empty
 * dictionary is accepted and leaves all defaults.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;
using Toram.Common.Items;

namespace Toram.Gm.Operations
{
    public class GmGetItem : UnityHashBase
    {
        public GmGetItem() { }

        public GmGetItem(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        public override byte Code { get { return (byte)GmOperationCode.GetItem; } }

        /// <summary>
        /// アイテムID
        /// </summary>
        [UnityHash(Code = (byte)GmParameterKeys.ItemId, IsOptional = true)]
        public int ItemId { get; set; }
        /// <summary>
        /// アイテム数
        /// </summary>
        [UnityHash(Code = 0x5c, IsOptional = true)]
        public short ItemNum { get; set; }
        /// <summary>
        /// アイテムデータ
        /// </summary>
        [UnityHash(Code = 0x84, IsOptional = true)]
        public ItemData ItemData { get; set; }

        /// <summary>
        /// partsのクラスデータをセットする
        /// </summary>
        private void SetClass(Dictionary<object, object> parameters)
        {
            if (parameters.ContainsKey((byte)0x84))
            {
                // ItemData is built from a single byte array, unlike the lists in
                // GmCommandResponse that go through BinaryBase.GetArray. A value that is not a
                // byte[] throws, and SetValue returns false.
                ItemData = new ItemData((byte[])parameters[(byte)0x84]);
            }
        }

        /// <summary>
        /// partsのクラスデータを取り出す
        /// </summary>
        private void GetClass(Dictionary<object, object> hashtable)
        {
            if (ItemData != null)
            {
                // ItemData.GetBinary produces the byte array that the ItemData constructor in
                // SetClass reads back.
                hashtable.Add((byte)0x84, ItemData.GetBinary());
            }
        }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // Both scalars are optional, so SetValue succeeds on an empty dictionary.
                if (parameters.ContainsKey((byte)GmParameterKeys.ItemId))
                {
                    ItemId = (int)parameters[(byte)GmParameterKeys.ItemId];
                }
                if (parameters.ContainsKey((byte)0x5c))
                {
                    ItemNum = (short)parameters[(byte)0x5c];
                }

                SetClass(parameters);

                return true;
            }
            catch
            {
                return IsValid = false;
            }
        }

        public override Dictionary<object, object> GetValue()
        {
            Dictionary<object, object> hashtable = new Dictionary<object, object>();
            // Zero counts as unset: with ItemId 0, ItemNum 0 and no ItemData, GetValue returns an
            // empty dictionary.
            if (ItemId != 0)
            {
                hashtable.Add((byte)GmParameterKeys.ItemId, ItemId);
            }
            if (ItemNum != 0)
            {
                hashtable.Add((byte)0x5c, ItemNum);
            }

            GetClass(hashtable);
            return hashtable;
        }
    }
}
