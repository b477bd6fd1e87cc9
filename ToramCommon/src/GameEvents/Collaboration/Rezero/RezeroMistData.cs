/*
 * Wraps a mist entry, made of a byte id and an optional list of three-value positions, as a hash
 * with keys 200 and 213. The positions go across as one byte array: a short count, then three
 * shorts per point. SetValue reads that layout back in the same order.
 */
using Garnorex.Photon.UnityHash;
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using System.IO;
using System;

namespace Toram.Common.GameEvents.Collaboration.Rezero
{
    public class RezeroMistData : UnityHashBase
    {
        public RezeroMistData() { }
        public RezeroMistData(Dictionary<object,object> parameters):base(parameters) { }
        /// <summary>
        /// LocalId
        /// </summary>
        [UnityHash(Code = 200)]
        public byte LocalId { get; set; }

        /// <summary>
        /// 座標リスト
        /// </summary>
        [UnityHash(Code = 213, IsOptional = true)]
        public List<short[]> PositionList { get; set; }

        public override byte Code
        {
            get { return 199; }
        }
        public override Dictionary<object, object> GetValue()
        {
            var ret = new Dictionary<object, object>();

            ret.Add(200, this.LocalId);

            // A null list leaves key 213 out. An empty list is sent as a count of 0 and read back
            // as an empty list, not as null.
            if (PositionList != null)
            {
                using (var ms = new MemoryStream())
                {
                    BinaryBase.WriteShort(ms, (short)PositionList.Count);
                    foreach (var point in PositionList)
                    {
                        // Each array must hold at least three elements, or the indexing throws,
                        // and GetValue does not catch it; any extra elements are dropped. Two
                        // points, for instance, give a count plus six shorts.
                        BinaryBase.WriteShort(ms, point[0]);
                        BinaryBase.WriteShort(ms, point[1]);
                        BinaryBase.WriteShort(ms, point[2]);
                    }
                    ret.Add(213, ms.ToArray());
                }
            }
            return ret;
        }
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                this.LocalId = (byte)parameters[200];

                if (parameters.ContainsKey(213))
                {
                    var binary = (byte[])parameters[213];
                    // A null blob under key 213 yields an empty list rather than leaving
                    // PositionList null. When the key is absent, PositionList keeps its current
                    // value.
                    List<short[]> positions = new List<short[]>();

                    if (binary != null)
                    {
                        using (var stream = new MemoryStream(binary))
                        {
                            var size = BinaryBase.ReadShort(stream);
                            for (var i = 0; i < size; i++)
                            {
                                var point = new short[3];
                                point[0] = BinaryBase.ReadShort(stream);
                                point[1] = BinaryBase.ReadShort(stream);
                                point[2] = BinaryBase.ReadShort(stream);
                                positions.Add(point);
                            }
                        }
                    }
                    this.PositionList = positions;
                }
                return true;
            }
            catch
            {
                return this.IsValid = false;
            }
        }
    }
}
