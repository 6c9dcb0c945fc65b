/*
 * Plain data holders for the application's settings: a Config whose constructor fills in defaults,
 * a screen rectangle, floor mapping entries and IO address records. Setters write fields directly,
 * and the get methods hand back the same instance rather than a new object.
 */
using System;
using System.Xml.Serialization;
using System.Collections;

using System.Drawing.Text;

namespace MultiMediaManagement
{
    public class Config
    {
        public bool bScrnSave;//启动屏保
        public bool bDemo; //演示模式 , 不启动TCP连接
        public float fVoice;//初始音量

        /// <summary>
        /// Untyped list; nothing enforces which element type it holds.
        /// </summary>
        public ArrayList floormap;//户型列表 
        public ArrayList RSLList;//IO测试列表

        public string strRollText; //滚动文本应急消息
        public bool bWarnPic;//弹框应急消息

        public bool bFloorMap; //楼层指示
        public bool bFloorPic; //楼层指示
        public bool bFloorExPic; //扩展图片楼层指示

        public bool bBackground; //背景图片

        public string strAreaCode;//区域码

        public bool bLoaction;//启动自动场景控制

        public int CopType;//列车类型

        public int BackLight;//背光亮度

        /// <summary>
        /// Only some fields get values in initCfg; floormap, RSLList, strAreaCode and the other
        /// unset flags keep language defaults (null lists, null string, false).
        /// </summary>
        public Config()
        {
            initCfg();
        }

        private void initCfg()
        {
            this.bScrnSave = true;
            this.bDemo = false;
            this.fVoice = 0.5f;
            this.strRollText = "";
            this.bFloorMap = false;
            this.bFloorPic = false;
            this.BackLight = 70;

            this.CopType = 1;
        }

    }

    public class ResPosition
    {
        public int PosX;
        public int PosY;
        public int Width;
        public int Height;

        /// <summary>
        /// Sets the origin first, then the size, by delegating to the two narrower setters.
        /// </summary>
        public void SetPosition(int posX, int posY, int Width, int Height)
        {
            setCursor(posX, posY);
            setSize(Width, Height);
        }

        public void setCursor(int posX, int posY)
        {
            this.PosX = posX;
            this.PosY = posY;
        }
        public void setSize(int Width, int Height)
        {
            // The parameters share the field names, so "this." is what makes these assignments
            // reach the fields instead of reassigning the parameters to themselves.
            this.Width = Width;
            this.Height = Height;
        }

        /// <summary>
        /// Returns this same object, so edits made through the result change the original.
        /// </summary>
        public ResPosition getLayPosition()
        {
            return this;
        }

    }

    public class FloorMap
    {
        public int FloorIdx; //楼层编号：用来定位图片刷新
        public string strCopfloor; //对应的COP层号区间
        public string strUserFloor; //客户楼层起始
        public string strUserExPicFloor; //扩展的图片名字


        /// <summary>
        /// exPicName is optional; callers that omit it get its declared default stored in
        /// strUserExPicFloor.
        /// </summary>
        public void setFloorParams(int idx, string copFloor,string UserFloor,string exPicName="")
        {
            this.FloorIdx = idx;
            this.strCopfloor = copFloor;
            this.strUserFloor = UserFloor;
            this.strUserExPicFloor = exPicName;
        }

        /// <summary>
        /// Like getLayPosition, returns the same instance, not a copy.
        /// </summary>
        public FloorMap getFloorInfo()
        {
            return this;
        }
    }

    /// <summary>
    /// No constructor, so all three Int32 fields start at zero until assigned.
    /// </summary>
    public class RSL_IO_Addr
    {
        //IO首地址
        public Int32 IO_ID;
        //IO地址
        public Int32 IO_Addr;
        //IO号BIT位
        public Int32 IO_BIT;
    }
}
