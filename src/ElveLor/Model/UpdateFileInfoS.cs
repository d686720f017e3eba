/*
 * Wraps the list of update entries and totals their sizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElveLor.Model
{
    [Serializable]
    public class UpdateFileInfoS
    {
        /// <summary>
        /// Null until set, and GetSumSize then throws.
        /// </summary>
        private List<UpdateFileInfoMode> file;

        /// <summary>
        /// Sizes are widened to long first, so 2,000,000,000 + 2,000,000,000 sums without overflow.
        /// </summary>
        public List<UpdateFileInfoMode> File { get => file; set => file = value; }
        /// <summary>
        /// 列表中文件的总字节数
        /// </summary>
        public long GetSumSize() => file.Sum(mode => (long)mode.FileSize);
    }
}
