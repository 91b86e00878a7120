/*
 * Wraps one device SDK entry point, NetClient.Net_DoorOperate, in typed methods for door groups,
 * persons, cards, pass-time schedules, group-to-schedule mappings, access records, one-time door
 * opening, and the device's logo, voice and on-screen prompt. Each method fills a request struct,
 * copies it and a response struct into unmanaged blocks, and calls the SDK with the handle's
 * LoginID, an operation code and both block sizes. Some query methods then copy the response back
 * into ref arguments. The blocks are freed before a normal return, and the SDK's boolean is handed
 * back. The only state is the handle stored by the constructor, so calls need no fixed order.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using sdk.cs.netmanager;


namespace facet
{
    /// <summary>
    /// Keeps no results between calls. Any unmanaged block a method allocates is freed before that
    /// method returns normally, so one method's buffers are never handed to another.
    /// </summary>
    public class CDoorPersonOperate
    {
        /// <summary>
        /// Its LoginID is the first argument of every Net_DoorOperate call in this class. It is
        /// assigned only in the constructor, so one instance always sends its requests through the
        /// same handle object.
        /// </summary>
        private NetHandle netHandle;

        //单次记录访问查询的最大值
        public const int MAX_DOOR_ONCE_ACCESS_RECORD_GET_NUM = 128;

        /// 构造函数
        public CDoorPersonOperate(NetHandle handle)
        {
            // The handle is stored without a null check. A null handle only shows up later, as a
            // NullReferenceException when a method reads LoginID for its SDK call.
            this.netHandle = handle;
        }

        /// <summary>
        /// 获取门禁组信息
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="condition">查询条件有效性</param>
        /// <param name="name">指定查询的门禁组名称</param>
        /// <param name="doorGroups">所有门禁组信息</param>
        /// <param name="doorGroupsCount">门禁组信息总数</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool GetDoorGroups(int channel, bool condition, string name, ref STU_DOOR_CFG_GROUP[] doorGroups, ref int doorGroupsCount)
        {
            //输入
            STU_DOOR_CFG_GROUPS_GET_IN_PARAM objIn = new STU_DOOR_CFG_GROUPS_GET_IN_PARAM();
            // The flag and the name are sent together. Per the parameter docs, the flag tells the
            // device whether the name is a real filter, so a name passed with false still travels
            // in the request.
            objIn.bCondition = condition;
            // The name is copied into the struct here. It reaches the SDK only through the
            // marshaled copy made a few lines below, not through this managed object.
            objIn.szName = name;
            Type tyIn = typeof(STU_DOOR_CFG_GROUPS_GET_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            // Marshal.SizeOf yields the struct's unmanaged byte size. The same number sizes the
            // allocation and is passed to the SDK as the input length, so both must come from this
            // one value.
            int sizeIn = Marshal.SizeOf(tyIn);

            // AllocHGlobal returns uninitialized memory. The next StructureToPtr overwrites the
            // whole block with the struct's layout before the SDK sees it.
            intptrIn = Marshal.AllocHGlobal(sizeIn);
            // From here on, the SDK works on this unmanaged copy. Changing objIn after this line
            // would not change the request.
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_GROUPS_GET_OUT_PARAM objOut = new STU_DOOR_CFG_GROUPS_GET_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_GROUPS_GET_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            // The output size is reported to the SDK along with the pointer, which tells the
            // callee how many bytes it may write into the block.
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            // The empty response struct is marshaled first, so the block starts from the struct's
            // default field values rather than leftover heap contents.
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK获取门禁组信息
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUPS_GET, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);
            // The response is read only on success. On failure, doorGroups and doorGroupsCount
            // keep whatever values the caller passed in.
            if (ret)
            {
                // PtrToStructure builds a fresh managed copy from the block. This must happen
                // before the FreeHGlobal calls below, because afterwards the memory is released.
                objOut = (STU_DOOR_CFG_GROUPS_GET_OUT_PARAM)Marshal.PtrToStructure(intptrOut, tyOut);
                // The group array comes from the unmarshaled struct's array field, while the count
                // on the next line is the separate number the device filled in. Both are copied,
                // and the caller pairs them.
                doorGroups = objOut.stuGroupArr;
                doorGroupsCount = objOut.nCount;
            }

            // Both blocks are freed whether or not the call succeeded, since the managed copy
            // taken above no longer depends on them.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            // The SDK's boolean is returned unchanged. No error code is captured here, so a caller
            // who needs the failure reason must query the SDK itself.
            return ret;
        }

        /// <summary>
        /// 添加门禁组
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="name">要添加的门禁组名称</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool AddDoorGroup(int channel, string name)
        {
            //输入
            STU_DOOR_CFG_GROUP_ADD_IN_PARAM objIn = new STU_DOOR_CFG_GROUP_ADD_IN_PARAM();
            // The group name is the whole request. The response block is sent to satisfy the call
            // signature and freed without being read.
            objIn.szName = name;
            Type tyIn = typeof(STU_DOOR_CFG_GROUP_ADD_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            // Like the other methods, the input size passed to the SDK is the marshaled size of
            // the request type, not the length of the name string.
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_GROUP_ADD_OUT_PARAM objOut = new STU_DOOR_CFG_GROUP_ADD_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_GROUP_ADD_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            // The response struct is marshaled into the block before the call, even though the add
            // result is reported only through the returned boolean.
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK进行门禁组添加
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUP_ADD, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            // The two blocks are released right after the call. The success of the add is known
            // only from ret.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            // True means the SDK accepted the add of a group with this name. The method itself
            // adds nothing locally.
            return ret;
        }


        /// <summary>
        /// 更新门禁组信息
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="oldName">需要更新名称的门禁组名称</param>
        /// <param name="newName">新的门禁组名称</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool UpdateDoorGroup(int channel, string oldName, string newName)
        {
            //输入
            STU_DOOR_CFG_GROUP_UPDATE_IN_PARAM objIn = new STU_DOOR_CFG_GROUP_UPDATE_IN_PARAM();
            // Per the parameter docs, the old name identifies which group to change. It travels in
            // the same request as the replacement below.
            objIn.szOldName = oldName;
            // The new name replaces the old one in a single SDK call, so there is no window where
            // the group exists under both names from this side.
            objIn.szNewName = newName;
            Type tyIn = typeof(STU_DOOR_CFG_GROUP_UPDATE_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_GROUP_UPDATE_OUT_PARAM objOut = new STU_DOOR_CFG_GROUP_UPDATE_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_GROUP_UPDATE_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            // The response block only satisfies the call. Its contents are not copied back after
            // the update.
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK进行门禁组修改
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUP_UPDATE, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            // Freed in the same order as the other methods: request block first, then response
            // block.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }


        /// <summary>
        /// 移除门禁组
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="name">需要移除的门禁组名称</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool RemoveDoorGroup(int channel, string name)
        {
            //输入
            STU_DOOR_CFG_GROUP_REMOVE_IN_PARAM objIn = new STU_DOOR_CFG_GROUP_REMOVE_IN_PARAM();
            // The group to remove is selected by name alone. No channel-independent ID is
            // involved, so the name must match the device's stored name.
            objIn.szName = name;
            Type tyIn = typeof(STU_DOOR_CFG_GROUP_REMOVE_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_GROUP_REMOVE_OUT_PARAM objOut = new STU_DOOR_CFG_GROUP_REMOVE_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_GROUP_REMOVE_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            // The empty response is marshaled so the SDK receives a block of the expected size.
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK进行门禁组移除
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUP_REMOVE, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            // The blocks are released whether the removal succeeded or not.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }


        /// <summary>
        /// 获取门禁人员信息(仅仅获取一页信息)
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="personType">人员类型</param>
        /// <param name="offset">获取的偏移(从0开始)</param>
        /// <param name="count">获取的最大数量</param>
        /// <param name="condition">查询条件的有效性</param>
        /// <param name="groupName">查询条件 指定需要查询的门禁组</param>
        /// <param name="codeLike">查询条件 指定查询的门禁人员卡号</param>
        /// <param name="nameLike">查询条件 指定查询的门禁人员姓名</param>
        /// <param name="curPagePersonCount">此次获取的门禁人员数量</param>
        /// <param name="curPagePersonArr">门禁人员信息数组</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool GetDoorPersons(int channel, EM_DOOR_PERSON_TYPE personType, int offset, uint count, bool condition, string groupName, string codeLike, string nameLike, ref int curPagePersonCount, ref STU_DOOR_PERSON_INFO[] curPagePersonArr)
        {
            //输入
            STU_DOOR_CFG_PERSONS_GET_IN_PARAM objIn = new STU_DOOR_CFG_PERSONS_GET_IN_PARAM();
            // Person type chooses which list is searched. It also decides below whether the
            // response block is pre-filled with guest entries.
            objIn.emPersonType = personType;
            // Offset and count form one page request. For example, offset 40 with count 20 asks
            // for persons 40 through 59; the device's answer sets how many actually come back.
            objIn.nOffset = offset;
            objIn.nCount = count;
            // The condition flag goes along with the three filter strings below. Per the parameter
            // docs, they only act as filters when the flag is true.
            objIn.bCondition = condition;
            objIn.szGroupName = groupName;
            objIn.szCodeLike = codeLike;
            // The group, code and name filters are copied as given. Empty or null strings are
            // marshaled as-is, and their meaning is left to the SDK.
            objIn.szNameLike = nameLike;
            Type tyIn = typeof(STU_DOOR_CFG_PERSONS_GET_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_PERSONS_GET_OUT_PARAM objOut = new STU_DOOR_CFG_PERSONS_GET_OUT_PARAM();
            //对返回访客信息时须进行申请
            if (personType == EM_DOOR_PERSON_TYPE.DOOR_PERSON_TYPE_GUEST)
            {
                // Starting at -1 with a pre-increment makes the loop body see indices 0 through
                // 127: the first test computes 0 < 128 and the last passing test computes 127 <
                // 128, for 128 passes.
                int i = -1;
                // Only for guests is a fresh 128-entry array built from the shared page-size
                // constant. Other person types keep the struct's default array.
                objOut.stuPersonArr = new STU_DOOR_PERSON_INFO[MAX_DOOR_ONCE_ACCESS_RECORD_GET_NUM];
                while (++i < MAX_DOOR_ONCE_ACCESS_RECORD_GET_NUM)
                {
                    // Each entry gets a new guest-info value, so the guest part of every slot
                    // starts from defaults.
                    objOut.stuPersonArr[i].stuGuestInfo = new STU_DOOR_CFG_GUEST_INFO();
                    // Every guest slot is marked valid before marshaling. StructureToPtr below
                    // writes these preset flags into the response block, so the SDK receives them
                    // before filling in results.
                    objOut.stuPersonArr[i].stuGuestInfo.bValid = true;
                }
            }

            Type tyOut = typeof(STU_DOOR_CFG_PERSONS_GET_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            // The response size is taken from the type, independent of how many guest entries were
            // prepared above.
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            // For guest queries, this copies the 128 prepared entries into unmanaged memory. For
            // other types, it copies the default response struct.
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK获取门禁人员信息
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PERSONS_GET, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);
            // Results are copied out only on success. On failure, the two ref arguments keep the
            // caller's values.
            if (ret)
            {
                // The whole response, including the person array, is rebuilt as a managed copy
                // before the block is freed below.
                objOut = (STU_DOOR_CFG_PERSONS_GET_OUT_PARAM)Marshal.PtrToStructure(intptrOut, tyOut);
                // This count is the number of persons returned on this page, not the total that
                // match the filters.
                curPagePersonCount = objOut.nPersonCount;
                // The array from the unmarshaled response is handed to the caller as-is. The count
                // from the line above says how many entries belong to this page.
                curPagePersonArr = objOut.stuPersonArr;
            }

            // Both blocks are freed after the managed copy has been taken, so the returned array
            // does not point into released memory.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }


        /// <summary>
        /// 添加门禁人员
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="personInfo">要添加的门禁人员信息</param>
        /// <param name="face">人脸照片</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool AddDoorPerson(int channel, STU_DOOR_PERSON_INFO personInfo, STU_FACE_IMAGE face)
        {
            //输入
            STU_DOOR_CFG_PERSON_ADD_IN_PARAM objIn = new STU_DOOR_CFG_PERSON_ADD_IN_PARAM();
            // The person record and face image are embedded by value in the request.
            // StructureToPtr copies both into one block.
            objIn.stuPerson = personInfo;
            // The face is always sent, alongside the person data, in the same SDK call.
            objIn.stuFace = face;
            Type tyIn = typeof(STU_DOOR_CFG_PERSON_ADD_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            // After this line the request lives in unmanaged memory. Later changes to personInfo
            // or face do not affect the add.
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_PERSON_ADD_OUT_PARAM objOut = new STU_DOOR_CFG_PERSON_ADD_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_PERSON_ADD_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK添加门禁人员
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PERSON_ADD, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            // The add reports only success or failure. The response block is released without
            // being read.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }


        /// <summary>
        /// 更新门禁人员信息(根据卡号)
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="personInfo">门禁人员信息</param>
        /// <param name="face">人脸信息</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool UpdateDoorPerson(int channel, STU_DOOR_PERSON_INFO personInfo, STU_FACE_IMAGE face)
        {
            //输入
            STU_DOOR_CFG_PERSON_UPDATE_IN_PARAM objIn = new STU_DOOR_CFG_PERSON_UPDATE_IN_PARAM();
            // Per the method docs, persons are updated by card number, so the code inside
            // personInfo selects which stored person is replaced. There is no separate key
            // argument.
            objIn.stuPerson = personInfo;
            // The face is sent with every update, so a caller changing only text fields still
            // supplies an image value.
            objIn.stuFace = face;
            Type tyIn = typeof(STU_DOOR_CFG_PERSON_UPDATE_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_PERSON_UPDATE_OUT_PARAM objOut = new STU_DOOR_CFG_PERSON_UPDATE_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_PERSON_UPDATE_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK更新门禁人员
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PERSON_UPDATE, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            // Both blocks are freed directly after the call, whatever its result.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }


        /// <summary>
        /// 移除门禁人员
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="code">要移除的门禁人员卡号</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool RemoveDoorPerson(int channel, string code)
        {
            //输入
            STU_DOOR_CFG_PERSON_REMOVE_IN_PARAM objIn = new STU_DOOR_CFG_PERSON_REMOVE_IN_PARAM();
            // The code string is the only key for removal. A code that matches no person is
            // handled by the SDK, and its answer comes back only as the boolean.
            objIn.szCode = code;

            Type tyIn = typeof(STU_DOOR_CFG_PERSON_REMOVE_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_PERSON_REMOVE_OUT_PARAM objOut = new STU_DOOR_CFG_PERSON_REMOVE_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_PERSON_REMOVE_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK移除门禁人员
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PERSON_REMOVE, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            // Release of the request and response blocks follows the call in the same order as
            // elsewhere.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }


        /// <summary>
        /// 设置门禁人员类型
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="code">指定门禁人员卡号</param>
        /// <param name="type">指定门禁人员类型</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool SetDoorPersonType(int channel, string code, EM_DOOR_PERSON_TYPE type)
        {
            //输入
            STU_DOOR_CFG_PERSON_TYPE_SET_IN_PARAM objIn = new STU_DOOR_CFG_PERSON_TYPE_SET_IN_PARAM();
            // The person is chosen by code, as in RemoveDoorPerson.
            objIn.szCode = code;
            // The new type is sent together with the code in one request, so the change applies to
            // exactly the person that code selects.
            objIn.emType = type;

            Type tyIn = typeof(STU_DOOR_CFG_PERSON_TYPE_SET_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_PERSON_TYPE_SET_OUT_PARAM objOut = new STU_DOOR_CFG_PERSON_TYPE_SET_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_PERSON_TYPE_SET_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK设置门禁人员类型
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PERSON_TYPE_SET, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }


        /// <summary>
        /// 获取门禁人员头像数据
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="code">指定门禁人员卡号</param>
        /// <param name="imagePath">头像数据存储路径</param>
        /// <returns></returns>
        public bool GetDoorPersonImage(int channel, string code, string imagePath)
        {
            //输入
            STU_DOOR_CFG_PERSON_IMAGE_GET_IN_PARAM objIn = new STU_DOOR_CFG_PERSON_IMAGE_GET_IN_PARAM();
            // The code picks whose stored image is requested.
            objIn.szCode = code;
            // The storage path is handed to the SDK inside the request. This method opens and
            // writes no file itself, so any file at that path comes from the SDK call.
            objIn.szImagePath = imagePath;
            Type tyIn = typeof(STU_DOOR_CFG_PERSON_IMAGE_GET_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_PERSON_IMAGE_GET_OUT_PARAM objOut = new STU_DOOR_CFG_PERSON_IMAGE_GET_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_PERSON_IMAGE_GET_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            // The response is marshaled for the call, but no field of it is copied back to the
            // caller.
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK获取门禁人员头像
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PERSON_IMAGE_GET, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            // The request block, which holds the path string, is freed only after the SDK call has
            // returned.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }

        /// <summary>
        /// 获取门禁访问记录截屏图片数据
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="recordID">指定访问记录索引</param>
        /// <param name="imagePath">图片数据存储路径</param>
        /// <returns></returns>

        public bool GetDoorPersonCutImage(int channel, uint recordID, string imagePath)
        {
            //输入
            STU_DOOR_ACCESS_RECORDS_IMAGE_GET_IN_PARAM objIn = new STU_DOOR_ACCESS_RECORDS_IMAGE_GET_IN_PARAM();
            // The record ID is an unsigned index into the access records and selects whose
            // snapshot image is fetched.
            objIn.nID = recordID;
            // As with the person image, the path is passed through to the SDK, and this method
            // performs no file I/O of its own.
            objIn.szImagePath = imagePath;
            Type tyIn = typeof(STU_DOOR_ACCESS_RECORDS_IMAGE_GET_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_ACCESS_RECORDS_IMAGE_GET_OUT_PARAM objOut = new STU_DOOR_ACCESS_RECORDS_IMAGE_GET_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_ACCESS_RECORDS_IMAGE_GET_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK获取访问记录截屏图片
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_RECORDS_IMAGE_GET, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            // Both blocks are freed after the call; the outcome is reported only through the
            // returned flag.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }

        /// <summary>
        /// 获取门禁通行时段
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="condition">查询条件的有效性</param>
        /// <param name="id">查询条件 指定通行时段的索引（>=0）</param>
        /// <param name="passTimeType">查询条件 指定通行时段的类型</param>
        /// <param name="name">查询条件 指定通行时段的名字</param>
        /// <param name="passTimeCount">返回查询门禁通行时段信息数量</param>
        /// <param name="PassTimeArr">门禁通行时段信息数组</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool GetDoorPassTimes(int channel, bool condition, int id, EM_DOOR_PASS_TIME_TYPE passTimeType, string name, ref int passTimeCount, ref STU_DOOR_CFG_PASS_TIME[] PassTimeArr)
        {
            //输入
            STU_DOOR_CFG_PASS_TIMES_GET_IN_PARAM objIn = new STU_DOOR_CFG_PASS_TIMES_GET_IN_PARAM();
            // The condition flag travels with the ID, type and name filters that follow.
            objIn.bCondition = condition;
            // Per the parameter docs, IDs start at 0. Nothing here checks the range before
            // sending, so a negative value reaches the SDK unchanged.
            objIn.nID = id;
            objIn.emPassTimeType = passTimeType;
            // The name filter is sent as its own field, next to the ID and type filters.
            objIn.szName = name;
            Type tyIn = typeof(STU_DOOR_CFG_PASS_TIMES_GET_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_PASS_TIMES_GET_OUT_PARAM objOut = new STU_DOOR_CFG_PASS_TIMES_GET_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_PASS_TIMES_GET_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK获取门禁通行时段
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PASS_TIMES_GET, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);
            // On failure, passTimeCount and PassTimeArr keep the caller's values.
            if (ret)
            {
                // A managed copy of the response is made here, and it must be taken before the
                // blocks are freed.
                objOut = (STU_DOOR_CFG_PASS_TIMES_GET_OUT_PARAM)Marshal.PtrToStructure(intptrOut, tyOut);
                // This count is the number of schedules the device reported for this query.
                passTimeCount = objOut.nPassTimeCount;
                // The schedule array is the response's array field as unmarshaled. The count on
                // the previous line says how many entries carry results.
                PassTimeArr = objOut.stuPassTimeArr;
            }

            // Freeing after the copy keeps the returned array independent of the unmanaged block.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }


        /// <summary>
        /// 添加门禁通行时段
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="name">要添加的通行时段名称</param>
        /// <param name="passTimeType">指定通行时段类型</param>
        /// <param name="timeSecCount">有效时间段数量</param>
        /// <param name="timeSecArr">具体时间段内容</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool AddDoorPassTime(int channel, string name, EM_DOOR_PASS_TIME_TYPE passTimeType, int timeSecCount, ref STU_TIME_SECTION_I[] timeSecArr)
        {
            //输入
            STU_DOOR_CFG_PASS_TIME_ADD_IN_PARAM objIn = new STU_DOOR_CFG_PASS_TIME_ADD_IN_PARAM();
            // The schedule name is sent along with the type and the time sections in one add
            // request.
            objIn.szName = name;
            objIn.emPassTimeType = passTimeType;
            // The section count is sent separately from the array. Per the parameter docs, it is
            // the number of valid sections, and nothing here checks it against timeSecArr.Length.
            objIn.nTimeSecCount = timeSecCount;
            // Only the array reference is assigned here. StructureToPtr below copies the elements
            // into unmanaged memory, and the method never replaces the caller's array even though
            // it is passed by ref.
            objIn.stuPassTimeSecArr = timeSecArr;
            Type tyIn = typeof(STU_DOOR_CFG_PASS_TIME_ADD_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            // After this line the time sections are in the request block, so the caller may change
            // timeSecArr without affecting the add.
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_PASS_TIME_ADD_OUT_PARAM objOut = new STU_DOOR_CFG_PASS_TIME_ADD_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_PASS_TIME_ADD_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK添加门禁通行时段
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PASS_TIME_ADD, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            // The add result is only the boolean. The response block is released unread.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }


        /// <summary>
        /// 更新门禁通行时段
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="id">要更新的时段索引</param>
        /// <param name="name">更新后的通行时段名称</param>
        /// <param name="passTimeType">更新后的通行时段类型</param>
        /// <param name="timeSecCount">更新后的时间段数量</param>
        /// <param name="timeSecArr">更新后的时间段内容</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool UpdateDoorPassTime(int channel, int id, string name, EM_DOOR_PASS_TIME_TYPE passTimeType, int timeSecCount, ref STU_TIME_SECTION_I[] timeSecArr)
        {
            //输入
            STU_DOOR_CFG_PASS_TIME_UPDATE_IN_PARAM objIn = new STU_DOOR_CFG_PASS_TIME_UPDATE_IN_PARAM();
            // The ID selects which existing schedule is overwritten.
            objIn.nID = id;
            objIn.szName = name;
            // In this request type the schedule type field is named emType, unlike emPassTimeType
            // in the add request. Both receive the same enum argument.
            objIn.emType = passTimeType;
            // The section count and array follow the same rule as in AddDoorPassTime: the count is
            // sent as given, next to the full array.
            objIn.nTimeSecCount = timeSecCount;
            // The array is copied into the request block when it is marshaled below; the reference
            // assignment itself copies nothing.
            objIn.stuPassTimeSecArr = timeSecArr;
            Type tyIn = typeof(STU_DOOR_CFG_PASS_TIME_UPDATE_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_PASS_TIME_UPDATE_OUT_PARAM objOut = new STU_DOOR_CFG_PASS_TIME_UPDATE_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_PASS_TIME_UPDATE_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK更新门禁通行时段
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PASS_TIME_UPDATE, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            // Both blocks are freed once the update call has returned.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }


        /// <summary>
        /// 移除门禁通行时段
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="id">需要移除的门禁时段索引</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool RemoveDoorPassTime(int channel, int id)
        {
            //输入
            STU_DOOR_CFG_PASS_TIME_REMOVE_IN_PARAM objIn = new STU_DOOR_CFG_PASS_TIME_REMOVE_IN_PARAM();
            // The schedule to delete is chosen by ID only.
            objIn.nID = id;
            Type tyIn = typeof(STU_DOOR_CFG_PASS_TIME_REMOVE_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_PASS_TIME_REMOVE_OUT_PARAM objOut = new STU_DOOR_CFG_PASS_TIME_REMOVE_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_PASS_TIME_REMOVE_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK移除门禁通行时段
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_PASS_TIME_REMOVE, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            // The SDK's boolean is the only outcome of the removal, and the blocks are released
            // before it is returned.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }


        /// <summary>
        /// 获取门禁组通行时段映射信息
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="condition">查询条件的有效性</param>
        /// <param name="groupName">查询条件 指定需要查询的门禁组名称</param>
        /// <param name="passTimeID">查询条件 指定需要查询的通行时段索引</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool GetDoorGroupPassTimes(int channel, bool condition, string groupName, int passTimeID)
        {
            //输入
            STU_DOOR_CFG_GROUP_PASS_TIMES_GET_IN_PARAM objIn = new STU_DOOR_CFG_GROUP_PASS_TIMES_GET_IN_PARAM();
            // The flag accompanies the group name and schedule ID filters, so either filter
            // travels even when the flag is false.
            objIn.bCondition = condition;
            objIn.szGroupName = groupName;
            // The schedule ID filter is sent alongside the group name filter in the same request.
            objIn.nPassTimeID = passTimeID;

            Type tyIn = typeof(STU_DOOR_CFG_GROUP_PASS_TIMES_GET_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            // The filters now live in the request block, which stays allocated until after the SDK
            // call.
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_GROUP_PASS_TIMES_GET_OUT_PARAM objOut = new STU_DOOR_CFG_GROUP_PASS_TIMES_GET_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_GROUP_PASS_TIMES_GET_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK获取门禁组通行时段信息
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUP_PASS_TIMES_GET, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            // The request and response blocks are released right after the SDK call.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }

        /// <summary>
        /// 添加门禁组通行时段映射信息
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="enable">门禁组通行时段是否有效</param>
        /// <param name="accessType">指定门禁组通行时段时长类型</param>
        /// <param name="groupName">指定门禁组名称</param>
        /// <param name="passTimeID">指定门禁组通行时段索引</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool AddDoorGroupPassTime(int channel, bool enable, EM_DOOR_ACCESS_TYPE accessType, string groupName, int passTimeID)
        {
            //输入
            STU_DOOR_CFG_GROUP_PASS_TIME_ADD_IN_PARAM objIn = new STU_DOOR_CFG_GROUP_PASS_TIME_ADD_IN_PARAM();
            // The enable flag and access type are attributes of the mapping being created.
            objIn.bEnable = enable;
            objIn.emAccessType = accessType;
            // The group name and schedule ID together name the mapping that links a group to a
            // pass-time schedule.
            objIn.szGroupName = groupName;
            objIn.nPassTimeID = passTimeID;
            Type tyIn = typeof(STU_DOOR_CFG_GROUP_PASS_TIME_ADD_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            // The whole mapping is copied into unmanaged memory before the call.
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_GROUP_PASS_TIME_ADD_OUT_PARAM objOut = new STU_DOOR_CFG_GROUP_PASS_TIME_ADD_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_GROUP_PASS_TIME_ADD_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK添加门禁组通行时段
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUP_PASS_TIME_ADD, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            // Both blocks are freed after the add, whatever the result.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }


        /// <summary>
        /// 更新门禁组通行时段映射信息
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="enable">门禁组通行时段是否有效</param>
        /// <param name="accessType">指定门禁组通行时段时长类型</param>
        /// <param name="groupName">指定门禁组名称</param>
        /// <param name="passTimeID">指定门禁组通行时段索引</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool UpdateDoorGroupPassTime(int channel, bool enable, EM_DOOR_ACCESS_TYPE accessType, string groupName, int passTimeID)
        {
            //输入
            STU_DOOR_CFG_GROUP_PASS_TIME_UPDATE_IN_PARAM objIn = new STU_DOOR_CFG_GROUP_PASS_TIME_UPDATE_IN_PARAM();
            // The request has the same four fields as the add request, and only the operation code
            // differs. The mapping to change is found by the name and ID below.
            objIn.bEnable = enable;
            objIn.emAccessType = accessType;
            // Group name and schedule ID identify which mapping receives the new enable flag and
            // access type.
            objIn.szGroupName = groupName;
            objIn.nPassTimeID = passTimeID;
            Type tyIn = typeof(STU_DOOR_CFG_GROUP_PASS_TIME_UPDATE_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_GROUP_PASS_TIME_UPDATE_OUT_PARAM objOut = new STU_DOOR_CFG_GROUP_PASS_TIME_UPDATE_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_GROUP_PASS_TIME_UPDATE_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK更新门禁组通行时段
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUP_PASS_TIME_UPDATE, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            // Request and response blocks are freed after the update returns.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }


        /// <summary>
        /// 移除门禁组通行时段映射信息
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="groupName">指定门禁组名称</param>
        /// <param name="passTimeID">指定门禁组通行时段索引</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool RemoveDoorGroupPassTime(int channel, string groupName, int passTimeID)
        {
            //输入
            STU_DOOR_CFG_GROUP_PASS_TIME_REMOVE_IN_PARAM objIn = new STU_DOOR_CFG_GROUP_PASS_TIME_REMOVE_IN_PARAM();
            // Removal needs only the pair that identifies a mapping. Enable and access type play
            // no part here.
            objIn.szGroupName = groupName;
            // The schedule ID completes the key. A mapping for the same group with another ID is
            // not selected by this request.
            objIn.nPassTimeID = passTimeID;
            Type tyIn = typeof(STU_DOOR_CFG_GROUP_PASS_TIME_REMOVE_IN_PARAM);
            IntPtr intptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(tyIn);

            intptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(objIn, intptrIn, true);

            //输出
            STU_DOOR_CFG_GROUP_PASS_TIME_REMOVE_OUT_PARAM objOut = new STU_DOOR_CFG_GROUP_PASS_TIME_REMOVE_OUT_PARAM();
            Type tyOut = typeof(STU_DOOR_CFG_GROUP_PASS_TIME_REMOVE_OUT_PARAM);
            IntPtr intptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(tyOut);

            intptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(objOut, intptrOut, true);

            //保留参数（为NULL）
            IntPtr intptrReserved = IntPtr.Zero;

            //调用SDK删除门禁组通行时段
            bool ret = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_GROUP_PASS_TIME_REMOVE, intptrIn, sizeIn, intptrOut, sizeOut, intptrReserved);

            // The blocks are freed once the removal call returns.
            Marshal.FreeHGlobal(intptrIn);
            Marshal.FreeHGlobal(intptrOut);

            return ret;
        }

        /// <summary>
        /// 获取门禁卡信息
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="offset">获取的起始偏移</param>
        /// <param name="count">获取的最大数量</param>
        /// <param name="condition">查询条件(是否有效)</param>
        /// <param name="personCode">查询条件(门禁用户code)</param>
        /// <param name="cardID">查询条件(门禁卡号)</param>
        /// <param name="outParam">门禁卡信息</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool GetDoorCards(int channel, int offset, uint count, bool condition, string personCode, string cardID, ref STU_DOOR_CFG_CARDS_GET_OUT_PARAM outParam)
        {
            //入参结构体初始化
            STU_DOOR_CFG_CARDS_GET_IN_PARAM inParam = new STU_DOOR_CFG_CARDS_GET_IN_PARAM();
            // Offset and count work as in GetDoorPersons. For example, offset 0 with count 50 asks
            // for the first 50 cards.
            inParam.nOffset = offset;
            inParam.nCount = count;
            // The condition flag is sent with the person-code and card-ID filters that follow.
            inParam.bCondition = condition;
            inParam.szPersonCode = personCode;
            inParam.szCardID = cardID;
            //入参结构体转换
            Type typeIn = typeof(STU_DOOR_CFG_CARDS_GET_IN_PARAM);
            IntPtr ptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(typeIn);
            ptrIn = Marshal.AllocHGlobal(sizeIn);
            // The request is now in unmanaged memory, ready for the SDK call.
            Marshal.StructureToPtr(inParam, ptrIn, true);


            //出参结构体初始化
            Type typeOut = typeof(STU_DOOR_CFG_CARDS_GET_OUT_PARAM);
            IntPtr ptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(typeOut);
            ptrOut = Marshal.AllocHGlobal(sizeOut);
            // The caller's own outParam value is marshaled as the starting content of the response
            // block, so any fields the caller preset reach the SDK.
            Marshal.StructureToPtr(outParam, ptrOut, true);

            //保留参数为NULL
            IntPtr ptrReserved = IntPtr.Zero;

            //门禁卡信息读取
            bool bRet = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_CARDS_GET, ptrIn, sizeIn, ptrOut, sizeOut, ptrReserved);
            uint r = NetClient.Net_LastError();
            //出参结构体转换
            outParam = (STU_DOOR_CFG_CARDS_GET_OUT_PARAM)Marshal.PtrToStructure(ptrOut, typeOut);

            // outParam was overwritten from the block just above, before this free, whether or not
            // bRet is true. On failure the caller receives whatever the block held after the call.
            Marshal.FreeHGlobal(ptrIn);
            Marshal.FreeHGlobal(ptrOut);

            // Unlike the other query methods, the ref argument is replaced on both success and
            // failure. Only this flag tells the two apart.
            return bRet;
        }

        /// <summary>
        /// 添加门禁卡
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="card">添加卡信息</param>
        /// <returns></returns>
        public bool AddDoorCard(int channel, STU_DOOR_CARD_INFO card)
        {
            //入参结构体初始化
            STU_DOOR_CFG_CARD_ADD_IN_PARAM inParam = new STU_DOOR_CFG_CARD_ADD_IN_PARAM();
            // The whole card record is embedded by value in the add request.
            inParam.stuCard = card;

            Type typeIn = typeof(STU_DOOR_CFG_CARD_ADD_IN_PARAM);
            IntPtr ptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(typeIn);
            ptrIn = Marshal.AllocHGlobal(sizeIn);
            // The card data is copied into unmanaged memory here, so later changes to card do not
            // affect the add.
            Marshal.StructureToPtr(inParam, ptrIn, true);

            //出参结构体初始化
            STU_DOOR_CFG_CARD_ADD_OUT_PARAM outParam = new STU_DOOR_CFG_CARD_ADD_OUT_PARAM();
            Type typeOut = typeof(STU_DOOR_CFG_CARD_ADD_OUT_PARAM);
            IntPtr ptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(typeOut);
            ptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(outParam, ptrOut, true);

            //保留参数为NULL
            IntPtr ptrReserved = IntPtr.Zero;

            // The add uses the card operation code. Its outcome is reported only through bRet.
            bool bRet = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_CARD_ADD, ptrIn, sizeIn, ptrOut, sizeOut, ptrReserved);
            uint r = NetClient.Net_LastError();
            // The blocks are released after the SDK call and its error lookup.
            Marshal.FreeHGlobal(ptrIn);
            Marshal.FreeHGlobal(ptrOut);

            return bRet;
        }

        /// <summary>
        /// 更新门禁卡
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="card">更新后卡信息</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool UpdateDoorCard(int channel, STU_DOOR_CARD_INFO card)
        {
            //入参结构体初始化
            STU_DOOR_CFG_CARD_UPDATE_IN_PARAM inParam = new STU_DOOR_CFG_CARD_UPDATE_IN_PARAM();
            // The complete card record is sent. This method takes no separate key, so whatever
            // identifies the card to update must be inside card.
            inParam.stuCard = card;

            Type typeIn = typeof(STU_DOOR_CFG_CARD_UPDATE_IN_PARAM);
            IntPtr ptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(typeIn);
            ptrIn = Marshal.AllocHGlobal(sizeIn);
            // The updated card is now in unmanaged memory for the call.
            Marshal.StructureToPtr(inParam, ptrIn, true);

            //出参结构体初始化
            STU_DOOR_CFG_CARD_UPDATE_OUT_PARAM outParam = new STU_DOOR_CFG_CARD_UPDATE_OUT_PARAM();
            Type typeOut = typeof(STU_DOOR_CFG_CARD_UPDATE_OUT_PARAM);
            IntPtr ptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(typeOut);
            ptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(outParam, ptrOut, true);

            //保留参数为NULL
            IntPtr ptrReserved = IntPtr.Zero;

            // The update result is only the boolean. The response block is not copied back.
            bool bRet = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_CARD_UPDATE, ptrIn, sizeIn, ptrOut, sizeOut, ptrReserved);

            // Both blocks are freed once the call has returned.
            Marshal.FreeHGlobal(ptrIn);
            Marshal.FreeHGlobal(ptrOut);

            return bRet;
        }

        /// <summary>
        /// 移除门禁卡
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="cardID">将要移除的卡号</param>
        /// <returns>成功返回true 失败返回false</returns>
        public bool RemoveDoorCard(int channel, string cardID)
        {
            //入参结构体初始化
            STU_DOOR_CFG_CARD_REMOVE_IN_PARAM inParam = new STU_DOOR_CFG_CARD_REMOVE_IN_PARAM();
            // The card ID alone selects the card to remove.
            inParam.szCardID = cardID;

            Type typeIn = typeof(STU_DOOR_CFG_CARD_REMOVE_IN_PARAM);
            IntPtr ptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(typeIn);
            ptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(inParam, ptrIn, true);

            //出参结构体初始化
            STU_DOOR_CFG_CARD_REMOVE_OUT_PARAM outParam = new STU_DOOR_CFG_CARD_REMOVE_OUT_PARAM();
            Type typeOut = typeof(STU_DOOR_CFG_CARD_REMOVE_OUT_PARAM);
            IntPtr ptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(typeOut);
            ptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(outParam, ptrOut, true);

            //保留参数为NULL
            IntPtr ptrReserved = IntPtr.Zero;

            // Removal uses its own operation code with the card-ID request.
            bool bRet = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_CARD_REMOVE, ptrIn, sizeIn, ptrOut, sizeOut, ptrReserved);
            uint r = NetClient.Net_LastError();
            // Freed after the call, in the same order as the other card methods.
            Marshal.FreeHGlobal(ptrIn);
            Marshal.FreeHGlobal(ptrOut);

            return bRet;
        }

        /// <summary>
        /// 获取门禁访问记录
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="offset">获取的偏移(从0开始)</param>
        /// <param name="personCode">查询条件 指定查询的门禁人员卡号</param>
        /// <param name="type">指定查询的访问记录类型</param>
        /// <param name="startTime">指定查询访问记录的开始时间</param>
        /// <param name="endTime">指定查询访问记录的结束时间</param>
        /// <param name="rec_count">此次获取的访问记录数量</param>
        /// <param name="record_info">访问记录信息数组</param>
        /// <returns></returns>
        public bool GetDoorAccessRecords(int channel, int offset, string personCode, EM_DOOR_ACCESS_TYPE type, STU_TIME_EX startTime, STU_TIME_EX endTime, ref int rec_count, ref STU_DOOR_ACCESS_RECORD_INFO[] record_info)
        {
            //入参结构体初始化
            STU_DOOR_ACCESS_RECORDS_GET_IN_PARAM inParam = new STU_DOOR_ACCESS_RECORDS_GET_IN_PARAM();
            // The offset is the caller's paging position.
            inParam.nOffset = offset;
            // The page size is fixed at the class constant of 128 rather than taken from the
            // caller. For example, offset 256 asks for records 256 through 383.
            inParam.nCount = MAX_DOOR_ONCE_ACCESS_RECORD_GET_NUM;
            // Per the parameter docs, this is the person code to filter by.
            inParam.szPersonCode = personCode;
            inParam.emType = type;
            inParam.stuStartTime = startTime;
            // Start and end times bound the query. They are copied by value into the request, so
            // the caller's time structs are not altered.
            inParam.stuEndTime = endTime;

            //入参结构体转换
            Type typeIn = typeof(STU_DOOR_ACCESS_RECORDS_GET_IN_PARAM);
            IntPtr ptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(typeIn);
            ptrIn = Marshal.AllocHGlobal(sizeIn);
            // The request, with its fixed count of 128, is copied into unmanaged memory.
            Marshal.StructureToPtr(inParam, ptrIn, true);

            //出参结构体初始化
            STU_DOOR_ACCESS_RECORDS_GET_OUT_PARAM outParam = new STU_DOOR_ACCESS_RECORDS_GET_OUT_PARAM();
            Type typeOut = typeof(STU_DOOR_ACCESS_RECORDS_GET_OUT_PARAM);
            IntPtr ptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(typeOut);
            ptrOut = Marshal.AllocHGlobal(sizeOut);
            // The default response is marshaled so the SDK receives a block of the response type's
            // full size.
            Marshal.StructureToPtr(outParam, ptrOut, true);
            uint r = NetClient.Net_LastError();

            //保留参数为NULL
            IntPtr ptrReserved = IntPtr.Zero;

            //门禁访问记录读取
            bool bRet = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_RECORDS_GET, ptrIn, sizeIn, ptrOut, sizeOut, ptrReserved);
            r = NetClient.Net_LastError();
            //出参结构体转换
            if (bRet == false)
            {
                // On failure, both blocks are freed before the early return. rec_count and
                // record_info keep the caller's values.
                Marshal.FreeHGlobal(ptrIn);
                Marshal.FreeHGlobal(ptrOut);

                return false;
            }

            // Reached only on success. The managed copy is taken before the blocks are freed
            // below.
            outParam = (STU_DOOR_ACCESS_RECORDS_GET_OUT_PARAM)Marshal.PtrToStructure(ptrOut, typeOut);
            // This is the number of records the device returned for this page, at most the 128
            // requested.
            rec_count = outParam.nRecordCount;
            // The record array comes from the unmarshaled response; pair it with rec_count to know
            // how many entries hold records from this page.
            record_info = outParam.stuRecordArr;
            // The blocks are freed after the copy, so the returned array does not depend on
            // released memory.
            Marshal.FreeHGlobal(ptrIn);
            Marshal.FreeHGlobal(ptrOut);

            return bRet;
        }

        /// <summary>
        /// 删除门禁访问记录
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="personCode"> 指定删除的门禁人员卡号(为""时表示所有人)</param>
        /// <param name="type">指定删除的访问记录类型</param>
        /// <param name="startTime">指定删除的访问记录的开始时间</param>
        /// <param name="endTime">指定删除的访问记录的结束时间</param>
        /// <returns></returns>
        public bool RemoveDoorAccessRecords(int channel, string personCode, EM_DOOR_ACCESS_TYPE type, STU_TIME_EX startTime, STU_TIME_EX endTime)
        {
            //入参结构体初始化
            STU_DOOR_ACCESS_RECORDS_REMOVE_IN_PARAM inParam = new STU_DOOR_ACCESS_RECORDS_REMOVE_IN_PARAM();
            // Per the parameter docs, an empty code means the records of all persons, so "" widens
            // the deletion to everyone in the type and time range.
            inParam.szPersonCode = personCode;
            // The access type narrows which kind of records is deleted.
            inParam.emAccessType = type;
            inParam.stuStartTime = startTime;
            // Start and end times bound the deletion together with the code and type above.
            inParam.stuEndTime = endTime;

            //入参结构体转换
            Type typeIn = typeof(STU_DOOR_ACCESS_RECORDS_REMOVE_IN_PARAM);
            IntPtr ptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(typeIn);
            ptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(inParam, ptrIn, true);

            //出参结构体初始化
            STU_DOOR_ACCESS_RECORDS_REMOVE_OUT_PARAM outParam = new STU_DOOR_ACCESS_RECORDS_REMOVE_OUT_PARAM();
            Type typeOut = typeof(STU_DOOR_ACCESS_RECORDS_REMOVE_OUT_PARAM);
            IntPtr ptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(typeOut);
            ptrOut = Marshal.AllocHGlobal(sizeOut);
            // The response block is prepared only to satisfy the call, and it is freed without
            // being read.
            Marshal.StructureToPtr(outParam, ptrOut, true);

            //保留参数为NULL
            IntPtr ptrReserved = IntPtr.Zero;

            //门禁访问记录删除
            bool bRet = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_RECORDS_REMOVE, ptrIn, sizeIn, ptrOut, sizeOut, ptrReserved);

            // Both blocks are released after the deletion call.
            Marshal.FreeHGlobal(ptrIn);
            Marshal.FreeHGlobal(ptrOut);

            return bRet;
        }

        /// <summary>
        /// 一次性开门
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <param name="nMillionSeconds">开门时间</param>
        /// <returns></returns>
        public bool DoorOpenOnce(int channel, UInt32 nMillionSeconds)
        {
            //入参结构体初始化
            STU_DOOR_OPEN_ONCE_IN_PARAM inParam = new STU_DOOR_OPEN_ONCE_IN_PARAM();
            // The duration is passed unchanged as an unsigned 32-bit value. For example, 3000 is
            // sent as 3000.
            inParam.nMillionSeconds = nMillionSeconds;

            //入参结构体转换
            Type typeIn = typeof(STU_DOOR_OPEN_ONCE_IN_PARAM);
            IntPtr ptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(typeIn);
            ptrIn = Marshal.AllocHGlobal(sizeIn);
            // The one-field request is now in unmanaged memory.
            Marshal.StructureToPtr(inParam, ptrIn, true);

            //出参结构体初始化
            STU_DOOR_OPEN_ONCE_OUT_PARAM outParam = new STU_DOOR_OPEN_ONCE_OUT_PARAM();
            Type typeOut = typeof(STU_DOOR_OPEN_ONCE_OUT_PARAM);
            IntPtr ptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(typeOut);
            ptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(outParam, ptrOut, true);

            //一次性开门
            bool bRet = NetClient.Net_DoorOperate(this.netHandle.LoginID, channel, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_DOOR_OPEN_ONCE, ptrIn, sizeIn, ptrOut, sizeOut, IntPtr.Zero);
            // On failure, the blocks are freed here and false is returned. The success path below
            // performs the same two frees and returns true.
            if (bRet == false)
            {
                Marshal.FreeHGlobal(ptrIn);
                Marshal.FreeHGlobal(ptrOut);

                return false;
            }

            // Reached only when the SDK reported success, so bRet is true here.
            Marshal.FreeHGlobal(ptrIn);
            Marshal.FreeHGlobal(ptrOut);

            return bRet;
        }

        /// <summary>
        /// 获取门禁设备Logo
        /// </summary>
        /// <param name="img_path">图片数据存储路径</param>
        /// <returns></returns>
        public bool GetLogo(ref string img_path)
        {
            //入参结构体初始化
            STU_DOOR_ACCESS_VIEW_LOG_GET_IN_PARAM inParam = new STU_DOOR_ACCESS_VIEW_LOG_GET_IN_PARAM();
            // The caller's path goes into the request so the SDK knows where the logo data is to
            // be stored. The string is read here but not assigned by this method.
            inParam.szImagePath = img_path;

            //入参结构体转换
            Type typeIn = typeof(STU_DOOR_ACCESS_VIEW_LOG_GET_IN_PARAM);
            IntPtr ptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(typeIn);
            ptrIn = Marshal.AllocHGlobal(sizeIn);
            // The path string is copied into unmanaged memory as part of the request.
            Marshal.StructureToPtr(inParam, ptrIn, true);

            //出参结构体初始化
            STU_DOOR_ACCESS_VIEW_LOG_GET_OUT_PARAM outParam = new STU_DOOR_ACCESS_VIEW_LOG_GET_OUT_PARAM();
            Type typeOut = typeof(STU_DOOR_ACCESS_VIEW_LOG_GET_OUT_PARAM);
            IntPtr ptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(typeOut);
            ptrOut = Marshal.AllocHGlobal(sizeOut);
            // This method and the remaining ones take no channel argument and always pass channel
            // 0 to the SDK.
            Marshal.StructureToPtr(outParam, ptrOut, true);
            //保留参数为NULL
            IntPtr ptrReserved = IntPtr.Zero;

            //门禁Logo读取
            bool bRet = NetClient.Net_DoorOperate(this.netHandle.LoginID, 0, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_VIEW_LOG_GET, ptrIn, sizeIn, ptrOut, sizeOut, IntPtr.Zero);
            //出参结构体转换
            outParam = (STU_DOOR_ACCESS_VIEW_LOG_GET_OUT_PARAM)Marshal.PtrToStructure(ptrOut, typeOut);

            // The response was copied into a managed struct just above, before these frees,
            // whatever the call's result.
            Marshal.FreeHGlobal(ptrIn);
            Marshal.FreeHGlobal(ptrOut);

            // The SDK flag is the result. img_path is returned with the same value the caller
            // passed.
            return bRet;

        }

        /// <summary>
        /// 设置门禁Logo
        /// </summary>
        /// <param name="img_path">Logo路径</param>
        /// <returns></returns>
        public bool SetLogo(string img_path)
        {
            //入参结构体初始化
            STU_DOOR_ACCESS_VIEW_LOG_SET_IN_PARAM inParam = new STU_DOOR_ACCESS_VIEW_LOG_SET_IN_PARAM();
            // FileMode.Open requires an existing file. A missing file throws from here before any
            // unmanaged memory is allocated.
            FileStream fs = new FileStream(img_path, FileMode.Open);
            // The length is narrowed to int, so this whole-file read assumes a file smaller than 2
            // GiB.
            int nSize = (int)fs.Length;
            byte[] numArray = new byte[nSize];
            // The file's bytes are read into a managed array with a single Read call, sized by the
            // length taken above.
            fs.Read(numArray, 0, nSize);
            fs.Close();
            // The image bytes need their own unmanaged block, because the request struct holds
            // only a pointer to the data, not the data itself.
            inParam.stuImageData.pBuffer = Marshal.AllocHGlobal(nSize);
            // For example, a 20480-byte file gives nSize 20480, a 20480-byte block and nBufSize
            // 20480 on the next line.
            Marshal.Copy(numArray, 0, inParam.stuImageData.pBuffer, nSize);
            // The size field tells the SDK how many bytes lie behind pBuffer. It must match the
            // block just filled.
            inParam.stuImageData.nBufSize = (uint)nSize;
            //入参结构体转换
            Type typeIn = typeof(STU_DOOR_ACCESS_VIEW_LOG_SET_IN_PARAM);
            IntPtr ptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(typeIn);
            ptrIn = Marshal.AllocHGlobal(sizeIn);
            // Marshaling copies the pointer value of pBuffer into the request block, so the image
            // block must stay allocated until the call returns.
            Marshal.StructureToPtr(inParam, ptrIn, true);

            //出参结构体初始化
            STU_DOOR_ACCESS_VIEW_LOG_SET_OUT_PARAM outParam = new STU_DOOR_ACCESS_VIEW_LOG_SET_OUT_PARAM();
            Type typeOut = typeof(STU_DOOR_ACCESS_VIEW_LOG_SET_OUT_PARAM);
            IntPtr ptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(typeOut);
            ptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(outParam, ptrOut, true);

            //门禁设置Logo
            bool bRet = NetClient.Net_DoorOperate(this.netHandle.LoginID, 0, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_VIEW_LOG_SET, ptrIn, sizeIn, ptrOut, sizeOut, IntPtr.Zero);

            // The image block is freed only after the SDK call, because freeing it earlier would
            // leave the request pointing at released memory.
            Marshal.FreeHGlobal(inParam.stuImageData.pBuffer);
            // The request block is freed after the image block, which it only referenced.
            Marshal.FreeHGlobal(ptrIn);
            Marshal.FreeHGlobal(ptrOut);

            return bRet;
        }

        /// <summary>
        /// 清除logo
        /// </summary>
        /// <returns></returns>
        public bool ClearLogo()
        {
            //入参结构体初始化
            STU_DOOR_ACCESS_VIEW_LOG_CLEAR_IN_PARAM inParam = new STU_DOOR_ACCESS_VIEW_LOG_CLEAR_IN_PARAM();

            //入参结构体转换
            Type typeIn = typeof(STU_DOOR_ACCESS_VIEW_LOG_CLEAR_IN_PARAM);
            // The clear request carries only default field values, since the method takes no
            // arguments.
            IntPtr ptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(typeIn);
            ptrIn = Marshal.AllocHGlobal(sizeIn);
            // The default request is copied into unmanaged memory so the SDK gets a block of the
            // expected size.
            Marshal.StructureToPtr(inParam, ptrIn, true);

            //出参结构体初始化
            STU_DOOR_ACCESS_VIEW_LOG_CLEAR_OUT_PARAM outParam = new STU_DOOR_ACCESS_VIEW_LOG_CLEAR_OUT_PARAM();
            Type typeOut = typeof(STU_DOOR_ACCESS_VIEW_LOG_CLEAR_OUT_PARAM);
            IntPtr ptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(typeOut);
            ptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(outParam, ptrOut, true);

            //门禁清除Logo
            bool bRet = NetClient.Net_DoorOperate(this.netHandle.LoginID, 0, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_VIEW_LOG_CLEAR, ptrIn, sizeIn, ptrOut, sizeOut, IntPtr.Zero);

            // Both blocks are freed once the clear call returns.
            Marshal.FreeHGlobal(ptrIn);
            Marshal.FreeHGlobal(ptrOut);

            return bRet;
        }

        /// <summary>
        /// 获取语音存在性
        /// </summary>
        /// <param name="exist"></param>
        /// <returns></returns>
        public bool ExistVoice(ref bool exist)
        {
            //入参结构体初始化
            STU_DOOR_ACCESS_VIEW_VOICE_INFO_GET_IN_PARAM inParam = new STU_DOOR_ACCESS_VIEW_VOICE_INFO_GET_IN_PARAM();

            //入参结构体转换
            Type typeIn = typeof(STU_DOOR_ACCESS_VIEW_VOICE_INFO_GET_IN_PARAM);
            // The voice-info request has no caller input and is sent with default values.
            IntPtr ptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(typeIn);
            ptrIn = Marshal.AllocHGlobal(sizeIn);
            Marshal.StructureToPtr(inParam, ptrIn, true);

            //出参结构体初始化
            STU_DOOR_ACCESS_VIEW_VOICE_INFO_GET_OUT_PARAM outParam = new STU_DOOR_ACCESS_VIEW_VOICE_INFO_GET_OUT_PARAM();
            Type typeOut = typeof(STU_DOOR_ACCESS_VIEW_VOICE_INFO_GET_OUT_PARAM);
            IntPtr ptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(typeOut);
            ptrOut = Marshal.AllocHGlobal(sizeOut);
            // The response is marshaled first, so the SDK writes its answer into a block that
            // starts from defaults.
            Marshal.StructureToPtr(outParam, ptrOut, true);

            //门禁语音
            if (!NetClient.Net_DoorOperate(this.netHandle.LoginID, 0, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_VIEW_VOICE_INFO_GET, ptrIn, sizeIn, ptrOut, sizeOut, IntPtr.Zero))
            {
                // On failure, both blocks are freed and exist is left with the caller's value.
                Marshal.FreeHGlobal(ptrIn);
                Marshal.FreeHGlobal(ptrOut);
                // false here means the query itself failed, not that no voice exists. That answer
                // comes only through exist on success.
                return false;
            }

            //出参结构体转换
            outParam = (STU_DOOR_ACCESS_VIEW_VOICE_INFO_GET_OUT_PARAM)Marshal.PtrToStructure(ptrOut, typeOut);
            // The blocks can be freed before exist is set, because outParam is already a managed
            // copy.
            Marshal.FreeHGlobal(ptrIn);
            Marshal.FreeHGlobal(ptrOut);

            // The SDK's existence flag is copied to the caller only on the success path.
            exist = outParam.bExist;

            // true means only that the query succeeded. Whether a voice exists is carried by
            // exist.
            return true;

        }

        /// <summary>
        /// 设置语音
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool SetVoice(string path)
        {
            #region 数据准备
            //判断是否存在
            if (path == "")
            {
                // Only the empty string is turned away here. A null path passes this check and
                // reaches the FileStream constructor, which throws.
                return false;
            }
            //从文件中取出数据
            FileStream fs = new FileStream(path, FileMode.Open);
            // As in SetLogo, the length is narrowed to int, so the file is expected to be under 2
            // GiB.
            int nSize = (int)fs.Length;
            byte[] numArray = new byte[nSize];
            // The whole file is read into a managed array with one Read call, sized by the length
            // above.
            fs.Read(numArray, 0, nSize);
            fs.Close();

            // The request is created after the file read, so a failed open throws before any
            // unmanaged allocation.
            STU_DOOR_ACCESS_VIEW_VOICE_SET_IN_PARAM inParam = new STU_DOOR_ACCESS_VIEW_VOICE_SET_IN_PARAM();
            //申请空间并存入文件数据
            inParam.pSoundBuf = Marshal.AllocHGlobal(nSize);
            // The sound bytes are copied into their own unmanaged block. The request holds only
            // the pointer to it.
            Marshal.Copy(numArray, 0, inParam.pSoundBuf, nSize);
            // The buffer size field must equal the bytes just copied. For example, a 64000-byte
            // file gives 64000.
            inParam.nSoundBufSize = (UInt32)nSize;

            //入参结构体转换
            Type typeIn = typeof(STU_DOOR_ACCESS_VIEW_VOICE_SET_IN_PARAM);
            IntPtr ptrIn = IntPtr.Zero;
            int sizeIn = Marshal.SizeOf(typeIn);
            ptrIn = Marshal.AllocHGlobal(sizeIn);
            // Marshaling stores the pSoundBuf pointer in the request block, so the sound block
            // must outlive the SDK call.
            Marshal.StructureToPtr(inParam, ptrIn, true);

            //出参结构体初始化
            STU_DOOR_ACCESS_VIEW_VOICE_SET_OUT_PARAM outParam = new STU_DOOR_ACCESS_VIEW_VOICE_SET_OUT_PARAM();
            Type typeOut = typeof(STU_DOOR_ACCESS_VIEW_VOICE_SET_OUT_PARAM);
            IntPtr ptrOut = IntPtr.Zero;
            int sizeOut = Marshal.SizeOf(typeOut);
            ptrOut = Marshal.AllocHGlobal(sizeOut);
            Marshal.StructureToPtr(outParam, ptrOut, true);
            #endregion

            // Returns the SDK result. Nothing is read back from the output struct.
            bool bRet = NetClient.Net_DoorOperate(this.netHandle.LoginID, 0, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_VIEW_VOICE_SET, ptrIn, sizeIn, ptrOut, sizeOut, IntPtr.Zero);

            // The sound block is freed only after the call that reads through its pointer has
            // returned.
            Marshal.FreeHGlobal(inParam.pSoundBuf);
            Marshal.FreeHGlobal(ptrIn);
            Marshal.FreeHGlobal(ptrOut);

            return bRet;
        }

        /// <summary>
        /// 弹框提示
        /// </summary>
        /// <param name="type">提示信息类型</param>
        /// <param name="tips">自定义提示信息</param>
        /// <param name="tips_time">提示信息时间</param>
        /// <param name="voice_file">语音文件存储路径</param>
        /// <returns></returns>
        public bool ShowPrompt(int type, string tips, int tips_time, string voice_file)
        {
            // The try covers marshaling and the SDK call. Any exception inside ends in the catch
            // below instead of reaching the caller.
            try
            {
                #region 数据准备
                //入参结构体初始化
                STU_DOOR_ACCESS_VIEW_SHOW_PROMPT_IN_PARAM inParam = new STU_DOOR_ACCESS_VIEW_SHOW_PROMPT_IN_PARAM();
                // The prompt type is sent as a plain int, with no enum check here.
                inParam.nType = type;
                // The custom text and the display time below are copied as given. Their limits are
                // left to the SDK.
                inParam.szCustomTips = tips;
                inParam.nTipsTime = tips_time;
                // The voice file path is passed through to the SDK. This method does not open or
                // check the file.
                inParam.szVoiceFilePath = voice_file;

                //入参结构体转换
                Type typeIn = typeof(STU_DOOR_ACCESS_VIEW_SHOW_PROMPT_IN_PARAM);
                IntPtr ptrIn = IntPtr.Zero;
                int sizeIn = Marshal.SizeOf(typeIn);
                ptrIn = Marshal.AllocHGlobal(sizeIn);
                // All four prompt fields are copied into unmanaged memory together.
                Marshal.StructureToPtr(inParam, ptrIn, true);

                //出参结构体初始化
                STU_DOOR_ACCESS_VIEW_SHOW_PROMPT_OUT_PARAM outParam = new STU_DOOR_ACCESS_VIEW_SHOW_PROMPT_OUT_PARAM();
                Type typeOut = typeof(STU_DOOR_ACCESS_VIEW_SHOW_PROMPT_OUT_PARAM);
                IntPtr ptrOut = IntPtr.Zero;
                int sizeOut = Marshal.SizeOf(typeOut);
                ptrOut = Marshal.AllocHGlobal(sizeOut);
                Marshal.StructureToPtr(outParam, ptrOut, true);
                #endregion

                //弹框提示
                bool bRet = NetClient.Net_DoorOperate(this.netHandle.LoginID, 0, EM_DOOR_CFG_OPT_TYPE.DOOR_CFG_OPT_ACCESS_VIEW_SHOW_PROMPT, ptrIn, sizeIn, ptrOut, sizeOut, IntPtr.Zero);

                // On the normal path, both blocks are freed before the SDK flag is returned.
                Marshal.FreeHGlobal(ptrIn);
                Marshal.FreeHGlobal(ptrOut);

                // This returns the SDK's flag; false here means the device call failed, not that
                // an exception occurred.
                return bRet;
            }
            catch
            {
                // Any exception raised in the try block is reported to the user with a message
                // box, so this method never throws to its caller.
                MessageBox.Show("设置发生异常！");
                // After the message box the method returns false, the same value as an SDK
                // failure, so callers cannot tell the two cases apart by the return value.
                return false;
            }
        }
    }
}
