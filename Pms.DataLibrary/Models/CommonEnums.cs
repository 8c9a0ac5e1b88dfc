namespace Pms.DataLibrary.Models {
    /// <summary>
    /// 订单任务管理状态
    /// </summary>
    public enum EOrderState {

        /// 默认
        None = 0,

        /// <summary>
        /// 订单交易已接收,等待打包
        /// </summary>
        Add,

        /// <summary>
        /// 状态并发
        /// </summary>
        Start,

        /// <summary>
        /// 正在执行中
        /// </summary>
        Started,

        /// <summary>
        /// 执行完成等待确认
        /// </summary>
        Finish,

        /// <summary>
        /// 已完成
        /// </summary>
        Finished,

        /// <summary>
        /// 打包状态出错
        /// </summary>
        Exception,

        /// <summary>
        /// 打包完成确认出错
        /// </summary>
        Exceptioned,

        /// <summary>
        /// 投料已取消,等待原因查看
        /// </summary>
        Cancel,

        /// <summary>
        /// 已取消
        /// </summary>
        Cancelled,

        /// <summary>
        /// 状态存在执行交易，手工删除状态已点击时使用
        /// </summary>
        Executing


    }

    /// <summary>
    /// 小车订单状态
    /// </summary>
    public enum EOrderCarrierState {
        //订单初始状态
        None,
        //停止
        Stopping,
        //运行中
        Running,
        //有指令在操作小车
        Operation
    }
    /// <summary>
    /// 中间任务状态
    /// </summary>
    public enum EMidTaskState {
        /// <summary>
        /// The default state, before a task is added.
        /// </summary>
        None = 0,
        /// <summary>
        /// 添加任务
        /// </summary>
        Add = 1,
        /// <summary>
        /// 执行异常
        /// </summary>
        Exception = 2,
        /// <summary>
        /// 取消任务，不再生成订单
        /// </summary>
        Cancel = 3,
    }
    /// <summary>
    /// 步骤类型
    /// </summary>
    public enum ECarrierStepType {
        /// <summary>
        /// The default when no step type has been chosen yet.
        /// </summary>
        None = 0,
        /// <summary>
        /// 移动到 站台
        /// </summary>
        MoveToStation = 1,
        /// <summary>
        /// 移动到 路段
        /// </summary>
        MoveToVertex = 2,
        /// <summary>
        /// 播放音乐
        /// </summary>
        PlayMusic = 3,
    }
    /// <summary>
    /// 小车步骤状态
    /// </summary>
    public enum ECarrierStepState {
        /// <summary>
        /// The state every new step starts in, before it is marked unsent.
        /// </summary>
        None = 0,
        /// <summary>
        /// 小车未发送状态
        /// </summary>
        Carrier_UnSend = 1,
        /// <summary>
        /// 执行中
        /// </summary>
        Carrier_Moving = 2,
        /// <summary>
        /// 移动异常
        /// </summary>
        Carrier_MovingException = 3,
        /// <summary>
        /// 操作执行中
        /// </summary>
        Carrier_Operating = 4,
        /// <summary>
        /// 操作执行完成
        /// </summary>
        Carrier_OperateEnd = 5,
        /// <summary>
        /// 操作已确认
        /// </summary>
        Carrier_OperateFinish = 6,
        /// <summary>
        /// 操作已完成
        /// </summary>
        Carrier_OperateFinished = 7,
        /// <summary>
        /// 操作异常
        /// </summary>
        Carrier_OperateExpection = 65535,
    }

    /// <summary>
    /// 订单错误
    /// </summary>
    public enum ECarrierOrderFault {
        /// <summary>
        /// Fault codes 1 to 4 line up in order with the Carrier_ error codes 50001 to 50004 in
        /// EErrorCode.
        /// </summary>
        None = 0,
        /// <summary>
        /// 路段错误
        /// </summary>
        ErrVertex = 1,
        /// <summary>
        /// 站台错误
        /// </summary>
        ErrStation = 2,
        /// <summary>
        /// action
        /// </summary>
        ErrAction = 3,
        /// <summary>
        /// 规划出错
        /// </summary>
        PlanningFault = 4
    }

    /// <summary>
    /// 错误码
    /// </summary>
    public enum EErrorCode {

        /// <summary>
        /// The 5000x codes carry the same order as ECarrierOrderFault: ErrVertex 1 becomes 50001,
        /// up to PlanningFault 4 becoming 50004.
        /// </summary>
        Default = 0,                                              //默认
        Carrier_ErrVertex = 50001,                                //路段错误
        Carrier_ErrStation = 50002,                                //站台错误
        Carrier_ErrAction = 50003,                                //action
        Carrier_PlanningFault = 50004,                            //规划出错
    }

    /// <summary>
    /// 操作名定义
    /// </summary>
    public enum EOpName {
        /// <summary>
        /// The values are given in hex and are not consecutive, so any new member needs its own
        /// explicit value.
        /// </summary>
        Laserlift = 0xff02,                                         //激光叉车，支持任意方式叉放货
        Palletelevator = 0xff1E,                                    //托盘升降机，支持任意方式叉放货
        Palletrotate = 0xff28,                                      //托盘旋转平台，支持任意方式叉放货
        CarAndPalletrotate = 0xff3C,                                //复合设备载物台，支持任意方式叉放货
        Carrotate = 0xff3D,                                         //复合设备搬运旋转平台，支持任意方式叉放货
        Locationfloor = 0xff32,                                     //地面机位，支持地面循环滚动分布位置
        Locationrack = 0xff33,                                      //货架机位，支持货架循环滚动分布位置
        LocationrackAndlift = 0xff34,                               //货架机位，支持先放到货架在取下来的循环操作
        Charge = 0xff03,                                            //充电操作
    }
}
