using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 魔獣データベース.
/// </summary>
public class Question : ScriptableObject
{
    /// <summary>
    /// シート.
    /// </summary>
    [System.Serializable]
    public class Sheet
    {
        /// <summary>
        /// シート名.
        /// </summary>
        public string name = string.Empty;
        /// <summary>
        /// パラメータリスト.
        /// </summary>
        public List<Param> list = new List<Param>();
    }
    /// <summary>
    /// 各シートのパラメータ.
    /// </summary>
    [System.Serializable]
    public class Param
    {
    }
    /// <summary>
    /// シートリスト.
    /// </summary>
    public List<Sheet> sheets = new List<Sheet>();
}
