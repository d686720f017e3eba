using System;
using System.Collections.Generic;

namespace ElveLor.Model
{
    [Serializable]
    public class UpdateFileInfoS
    {
        private List<UpdateFileInfoMode> file;

        public List<UpdateFileInfoMode> File { get => file; set => file = value; }
    }
}
