/*
 * Carries a pet id and a pet count for operation code 29, under byte keys 0 and 1 taken from
 * ParameterCode. Both fields are optional. SetValue copies only the keys that are present.
 * GetValue leaves out any field that is zero, so a zero value and an absent key produce the same
 * dictionary. Unlike the single-field operations, an empty dictionary is accepted and returns
 * true.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations {
    /// <summary>
    /// ペット入手
    /// </summary>
    public class GmGetPet : UnityHashBase {
        /// <summary>
        /// パラメータキー
        /// </summary>
        public enum ParameterCode : int {
            /// <summary>
            /// These enum values are cast to byte for use as dictionary keys, so they must stay
            /// within 0–255.
            /// </summary>
            PetId = 0,
            PetNum = 1
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GmGetPet() : base() {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters">パラメータ</param>
        public GmGetPet(Dictionary<object, object> parameters) : base(parameters) {
        }
        /// <summary>
        /// Operationコード
        /// </summary>
        public override byte Code {
            get { return 29; }
        }
        /// <summary>
        /// 各ペットで一意の番号（数値は作成仕様書参照）
        /// </summary>
        [UnityHash(Code = (byte)ParameterCode.PetId, IsOptional = true)]
        public int PetId { get; set; }
        /// <summary>
        /// ペットの数
        /// </summary>
        [UnityHash(Code = (byte)ParameterCode.PetNum, IsOptional = true)]
        public short PetNum { get; set; }
        /// <summary>
        /// パラメータ設定
        /// </summary>
        /// <param name="parameters">パラメータ</param>
        /// <returns>パラメータ設定成否</returns>
        public override bool SetValue(Dictionary<object, object> parameters) {
            try {
                // A present key whose value is not exactly a boxed int throws here. In that case
                // PetNum is not read at all.
                if (parameters.ContainsKey((byte)ParameterCode.PetId)) PetId = (int)parameters[(byte)ParameterCode.PetId];
                if (parameters.ContainsKey((byte)ParameterCode.PetNum)) PetNum = (short)parameters[(byte)ParameterCode.PetNum];
                return true;
            } catch {
                // If only the PetNum cast failed, PetId has already been updated, so the object
                // can be left partly changed with IsValid false.
                return IsValid = false;
            }
        }
        /// <summary>
        /// パラメータ取得
        /// </summary>
        /// <returns>パラメータ</returns>
        public override Dictionary<object, object> GetValue() {
            var parameters = new Dictionary<object, object>();
            // Zero counts as unset. For example, PetId 5 with PetNum 0 yields only {0: 5}, and
            // both zero yields an empty dictionary.
            if (0 != PetId) parameters.Add((byte)ParameterCode.PetId, PetId);
            if (0 != PetNum) parameters.Add((byte)ParameterCode.PetNum, PetNum);
            return parameters;
        }
    }
}
