/*
 * Maps a 32-bit error code to a one-line message for display or logging. A single static lookup in
 * this part of the partial NetHandle class does all the work. One switch picks a fixed label for
 * each listed code. Every branch, including the fallback, appends the same code in hexadecimal
 * inside "(0x...)". No fields are read or written, so the text depends only on the value passed
 * in, and calls need no particular order. Codes fall into one block whose upper half is 0xEC00,
 * plus several smaller blocks that each start at a multiple of 0x10000.
 */
namespace facet
{
    using Microsoft.VisualBasic;
    using sdk.cs.netmanager;

    public partial class NetHandle
    {
        /// <summary>
        /// Returns a string for any uint. String concatenation of literals and ToString output
        /// cannot produce null here. Listed codes give "label(0xHEX)" and every other value gives
        /// "Unknown(0xHEX)". For example, err = 0xEC000009 yields "NET_ERR_ILLEGAL_PARAM:
        /// Parameter(s) invalid error(0xEC000009)". A caller holding the code as a signed int must
        /// convert it first. For instance, unchecked((uint)-335544319) is 0xEC000001, and (uint)-1
        /// becomes 0xFFFFFFFF, which reaches the fallback as "Unknown(0xFFFFFFFF)".
        /// </summary>
        public static string GetErrInfo(uint err)
        {
            // Every case returns at once, so there is no fall-through, and the textual order of
            // the cases has no effect on the result. C# rejects two case labels with the same
            // constant value, so adding a code that is already listed fails to compile rather than
            // silently replacing the earlier label. The labels are uint constants, so values above
            // int.MaxValue, such as 0xEC000001, need no casts.
            switch (err)
            {
                // Zero is the only code in the table whose label reports success. ToString("X")
                // writes no leading zeros, so this branch returns "NET_NOERR: No Error(0x0)", not
                // "(0x00000000)". The same unpadded formatting applies to every other branch, so
                // 0x10000 prints as "(0x10000)".
                case 0:
                    return ("NET_NOERR: No Error(0x" + err.ToString("X") + ")");

                // The 0xEC00 block starts here at index 1 and grows upward. The codes up to
                // 0xEC00000C carry an English constant-style name, a colon and a description. Most
                // later codes carry only a description, so the text before a colon cannot be
                // relied on as a symbolic name.
                case 0xec000001:
                    return ("NET_ERR_INVALID_HANDLE: Invalid Handle(0x" + err.ToString("X") + ")");

                // ToString("X") uses uppercase hex digits. The literal 0xec000002 therefore
                // appears in the message as "(0xEC000002)", even though the case label is written
                // in lowercase. A text search over logged messages has to use the uppercase form.
                case 0xec000002:
                    return ("NET_ERR_SYS: System error(0x" + err.ToString("X") + ")");

                case 0xec000003:
                    return ("NET_ERR_NETWORK: Network error(0x" + err.ToString("X") + ")");

                case 0xec000004:
                    return ("NET_ERR_PROTOCOL: Protocol error(0x" + err.ToString("X") + ")");

                case 0xec000005:
                    return ("NET_ERR_INIT: Initialization error(0x" + err.ToString("X") + ")");

                case 0xec000006:
                    return ("NET_ERR_UNINIT: Cleaning-up error(0x" + err.ToString("X") + ")");

                case 0xec000007:
                    return ("NET_ERR_NO_INIT: Uninitialization error(0x" + err.ToString("X") + ")");

                case 0xec000008:
                    return ("NET_ERR_NOT_AUTHORIZED: No operation privilege error(0x" + err.ToString("X") + ")");

                case 0xec000009:
                    return ("NET_ERR_ILLEGAL_PARAM: Parameter(s) invalid error(0x" + err.ToString("X") + ")");

                // The last of the English-named codes. From the next case on, the description is
                // the whole label, so for 0xEC00000D the returned string is the description text
                // followed directly by "(0xEC00000D)" with no name prefix.
                case 0xec00000a:
                    return ("NET_ERR_RENDER_OPEN: Applying render resource error(0x" + err.ToString("X") + ")");

                case 0xec00000b:
                    return ("NET_ERR_OPEN_CHANNEL: Open channel failed error(0x" + err.ToString("X") + ")");

                case 0xec00000c:
                    return ("NET_ERR_CLOSE_CHANNEL: Close channel failed error(0x" + err.ToString("X") + ")");

                // This code reports an invalid channel number. The channel and decode-library
                // codes that follow continue the same consecutive numbering, one value per
                // condition, with no gaps until 0xEC000054.
                case 0xec00000d:
                    return ("通道号无效错误(0x" + err.ToString("X") + ")");

                case 0xec00000e:
                    return ("打开解码库错误(0x" + err.ToString("X") + ")");

                case 0xec00000f:
                    return ("关闭解码库错误(0x" + err.ToString("X") + ")");

                case 0xec000010:
                    return ("实时数据已保存的错误(0x" + err.ToString("X") + ")");

                case 0xec000011:
                    return ("实时数据未保存的错误(0x" + err.ToString("X") + ")");

                case 0xec000012:
                    return ("打开文件错误(0x" + err.ToString("X") + ")");

                case 0xec000013:
                    return ("返回数据校验错误(0x" + err.ToString("X") + ")");

                case 0xec000014:
                    return ("缓存不足错误(0x" + err.ToString("X") + ")");

                case 0xec000015:
                    return ("未支持错误(0x" + err.ToString("X") + ")");

                case 0xec000016:
                    return ("查询不到录像错误(0x" + err.ToString("X") + ")");

                case 0xec000017:
                    return ("进程/线程正忙错误(0x" + err.ToString("X") + ")");

                case 0xec000018:
                    return ("未发现对讲通道错误(0x" + err.ToString("X") + ")");

                case 0xec000019:
                    return ("未发现音频错误(0x" + err.ToString("X") + ")");

                case 0xec00001a:
                    return ("下载已结束错误(0x" + err.ToString("X") + ")");

                case 0xec00001b:
                    return ("查询结果为空错误(0x" + err.ToString("X") + ")");

                case 0xec00001c:
                    return ("音频编码接口没有成功初始化的错误(0x" + err.ToString("X") + ")");

                case 0xec00001d:
                    return ("数据过长的错误(0x" + err.ToString("X") + ")");

                case 0xec00001e:
                    return ("设备不支持该操作的错误(0x" + err.ToString("X") + ")");

                case 0xec00001f:
                    return ("设备资源不足的错误(0x" + err.ToString("X") + ")");

                case 0xec000020:
                    return ("服务器已经启动的错误(0x" + err.ToString("X") + ")");

                case 0xec000021:
                    return ("服务器尚未成功启动的错误(0x" + err.ToString("X") + ")");

                case 0xec000022:
                    return ("输入序列号有误的错误(0x" + err.ToString("X") + ")");

                case 0xec000023:
                    return ("获取硬盘信息失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000024:
                    return ("输入密码错误超过限制次数的错误(0x" + err.ToString("X") + ")");

                case 0xec000025:
                    return ("不支持网络硬盘分区的错误(0x" + err.ToString("X") + ")");

                case 0xec000026:
                    return ("获取设备上主动注册服务器信息失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000027:
                    return ("主动注册重定向注册错误的错误(0x" + err.ToString("X") + ")");

                case 0xec000028:
                    return ("断开主动注册服务器错误的错误(0x" + err.ToString("X") + ")");

                case 0xec000029:
                    return ("请求建立连接失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00002a:
                    return ("查询串口参数失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00002b:
                    return ("登出设备的错误(0x" + err.ToString("X") + ")");

                case 0xec00002c:
                    return ("设备无法获取当前请求数据(0x" + err.ToString("X") + ")");

                case 0xec00002d:
                    return ("MAC地址验证失败(0x" + err.ToString("X") + ")");

                case 0xec00002e:
                    return ("获取服务器实例失败(0x" + err.ToString("X") + ")");

                // This code and the next describe faults in a generated JSON string and in a
                // response JSON string. Their labels are in Japanese, while the neighbouring codes
                // are in Chinese. The language of a message therefore follows the code and not any
                // setting, because the switch takes no culture input.
                case 0xec00002f:
                    return ("生成されたjson文字列が間違っています(0x" + err.ToString("X") + ")");

                case 0xec000030:
                    return ("応答JSON文字列エラー(0x" + err.ToString("X") + ")");

                case 0xec000031:
                    return ("协议版本低于当前使用的版本(0x" + err.ToString("X") + ")");

                case 0xec000032:
                    return ("热备操作失败, 容量不足(0x" + err.ToString("X") + ")");

                case 0xec000033:
                    return ("显示源被其他输出占用(0x" + err.ToString("X") + ")");

                case 0xec000034:
                    return ("高级用户抢占低级用户资源(0x" + err.ToString("X") + ")");

                case 0xec000035:
                    return ("禁止入网(0x" + err.ToString("X") + ")");

                case 0xec000036:
                    return ("当前操作超时(0x" + err.ToString("X") + ")");

                case 0xec000037:
                    return ("高级校验失败(0x" + err.ToString("X") + ")");

                case 0xec000038:
                    return ("设备ID不存在(0x" + err.ToString("X") + ")");

                case 0xec000039:
                    return ("代理库加载失败(0x" + err.ToString("X") + ")");

                case 0xec00003a:
                    return ("代理用户参数不合法(0x" + err.ToString("X") + ")");

                case 0xec00003b:
                    return ("代理句柄无效(0x" + err.ToString("X") + ")");

                case 0xec00003c:
                    return ("代理登入前端设备失败(0x" + err.ToString("X") + ")");

                case 0xec00003d:
                    return ("启动代理服务失败(0x" + err.ToString("X") + ")");

                case 0xec00003e:
                    return ("请求喊话失败(0x" + err.ToString("X") + ")");

                case 0xec00003f:
                    return ("光盘未就绪(0x" + err.ToString("X") + ")");

                case 0xec000040:
                    return ("目录不存在(0x" + err.ToString("X") + ")");

                case 0xec000041:
                    return ("设备不支持的分割模式(0x" + err.ToString("X") + ")");

                case 0xec000042:
                    return ("打开窗口参数不合法(0x" + err.ToString("X") + ")");

                case 0xec000043:
                    return ("打开窗口数量超过限制(0x" + err.ToString("X") + ")");

                case 0xec000044:
                    return ("请求命令与当前模式不匹配(0x" + err.ToString("X") + ")");

                case 0xec000045:
                    return ("设备升级失败(0x" + err.ToString("X") + ")");

                case 0xec000046:
                    return ("找不到目标设备(0x" + err.ToString("X") + ")");

                case 0xec000047:
                    return ("找不到验证设备(0x" + err.ToString("X") + ")");

                case 0xec000048:
                    return ("无级联权限(0x" + err.ToString("X") + ")");

                case 0xec000049:
                    return ("低优先级(0x" + err.ToString("X") + ")");

                case 0xec00004a:
                    return ("远程设备请求超时(0x" + err.ToString("X") + ")");

                case 0xec00004b:
                    return ("输入源超出最大路数限制(0x" + err.ToString("X") + ")");

                case 0xec00004c:
                    return ("设置日志打印失败(0x" + err.ToString("X") + ")");

                case 0xec00004d:
                    return ("入参的dwsize字段出错(0x" + err.ToString("X") + ")");

                case 0xec00004e:
                    return ("电视墙数量超过上限(0x" + err.ToString("X") + ")");

                case 0xec00004f:
                    return ("访问文件失败(0x" + err.ToString("X") + ")");

                case 0xec000050:
                    return ("设备正忙(0x" + err.ToString("X") + ")");

                case 0xec000051:
                    return ("控制解码器解码轮巡失败(0x" + err.ToString("X") + ")");

                case 0xec000052:
                    return ("超出设备支持最大用户组数目(0x" + err.ToString("X") + ")");

                case 0xec000053:
                    return ("超出设备支持最大用户数目(0x" + err.ToString("X") + ")");

                // The consecutive run that began at 0xEC000001 ends at this code. The values
                // 0xEC000055 through 0xEC00005F are not listed, so, for example, err = 0xEC000055
                // falls through to the final return and gives "Unknown(0xEC000055)".
                case 0xec000054:
                    return ("查询不到文件错误(0x" + err.ToString("X") + ")");

                // This code and the three after it cover Base64 and Base16 encoding and decoding
                // failures. 0xEC000064 follows with a memory error, and the next listed value
                // jumps to 0xEC000078.
                case 0xec000060:
                    return ("Base64 编码错误(0x" + err.ToString("X") + ")");

                case 0xec000061:
                    return ("Base64 解码错误(0x" + err.ToString("X") + ")");

                case 0xec000062:
                    return ("Base16 编码错误(0x" + err.ToString("X") + ")");

                case 0xec000063:
                    return ("Base16 解码错误(0x" + err.ToString("X") + ")");

                case 0xec000064:
                    return ("内存错误(0x" + err.ToString("X") + ")");

                // This code and the two after it describe a missing local file, a local file
                // access failure and a local file save failure.
                case 0xec000078:
                    return ("本地文件不存在(0x" + err.ToString("X") + ")");

                case 0xec000079:
                    return ("ローカルファイルアクセスエラー(0x" + err.ToString("X") + ")");

                case 0xec00007a:
                    return ("ローカルファイル保存エラー(0x" + err.ToString("X") + ")");

                // A long run starts here and runs through 0xEC00009F. It covers face-library work:
                // creating and deleting update instances and libraries, editing, adding, binding
                // and unbinding faces and pictures, search and comparison handles, result counts
                // and modelling progress. Each step has its own code, so the value alone tells
                // which stage of a multi-call face operation failed.
                case 0xec00007b:
                    return ("创建人脸Update实例失败(0x" + err.ToString("X") + ")");

                case 0xec00007c:
                    return ("删除人脸Update实例失败(0x" + err.ToString("X") + ")");

                case 0xec00007d:
                    return ("创建人脸库失败(0x" + err.ToString("X") + ")");

                case 0xec00007e:
                    return ("删除人脸库失败(0x" + err.ToString("X") + ")");

                case 0xec00007f:
                    return ("编辑人脸库失败(0x" + err.ToString("X") + ")");

                case 0xec000080:
                    return ("获取所有人脸库信息失败(0x" + err.ToString("X") + ")");

                case 0xec000081:
                    return ("人员信息更新失败(0x" + err.ToString("X") + ")");

                case 0xec000082:
                    return ("删除人员信息(0x" + err.ToString("X") + ")");

                case 0xec000083:
                    return ("添加人脸信息和人脸图片失败(0x" + err.ToString("X") + ")");

                case 0xec000084:
                    return ("添加人脸图片失败(0x" + err.ToString("X") + ")");

                case 0xec000085:
                    return ("删除人脸图片失败(0x" + err.ToString("X") + ")");

                case 0xec000086:
                    return ("更新人脸图片失败(0x" + err.ToString("X") + ")");

                case 0xec000087:
                    return ("绑定人脸到人脸库失败(0x" + err.ToString("X") + ")");

                case 0xec000088:
                    return ("人脸从人脸库解绑失败(0x" + err.ToString("X") + ")");

                case 0xec000089:
                    return ("人脸信息更新句柄创建失败(0x" + err.ToString("X") + ")");

                case 0xec00008a:
                    return ("人脸信息更新句柄销毁失败(0x" + err.ToString("X") + ")");

                case 0xec00008b:
                    return ("抽取人脸特征失败(0x" + err.ToString("X") + ")");

                // The face search handle codes come in a create, close and destroy triple, here
                // and in the next two cases. The comparison-record search handles at 0xEC000097 to
                // 0xEC000099 repeat that same three-step pattern.
                case 0xec00008c:
                    return ("人脸查找句柄创建失败(0x" + err.ToString("X") + ")");

                case 0xec00008d:
                    return ("人脸查找句柄关闭失败(0x" + err.ToString("X") + ")");

                case 0xec00008e:
                    return ("人脸查找句柄销毁失败(0x" + err.ToString("X") + ")");

                case 0xec00008f:
                    return ("预查找人脸信息失败(0x" + err.ToString("X") + ")");

                case 0xec000090:
                    return ("查询人脸信息无结果(0x" + err.ToString("X") + ")");

                case 0xec000091:
                    return ("获取查询条件下人员数失败(0x" + err.ToString("X") + ")");

                case 0xec000092:
                    return ("获取查询条件下人脸数目失败(0x" + err.ToString("X") + ")");

                case 0xec000093:
                    return ("查询人员信息失败(0x" + err.ToString("X") + ")");

                case 0xec000094:
                    return ("查询人脸图像信息失败(0x" + err.ToString("X") + ")");

                case 0xec000095:
                    return ("获取人脸图像失败(0x" + err.ToString("X") + ")");

                case 0xec000096:
                    return ("人名检测失败(0x" + err.ToString("X") + ")");

                case 0xec000097:
                    return ("人脸比对记录查找句柄创建失败(0x" + err.ToString("X") + ")");

                case 0xec000098:
                    return ("人脸比对记录查找句柄关闭失败(0x" + err.ToString("X") + ")");

                case 0xec000099:
                    return ("人脸比对记录查找句柄销毁失败(0x" + err.ToString("X") + ")");

                case 0xec00009a:
                    return ("预查询人脸比对结果失败(0x" + err.ToString("X") + ")");

                case 0xec00009b:
                    return ("查询人脸比对结果失败(0x" + err.ToString("X") + ")");

                case 0xec00009c:
                    return ("查询获取人脸比对结果数目失败(0x" + err.ToString("X") + ")");

                case 0xec00009d:
                    return ("静态比对人脸图失败(0x" + err.ToString("X") + ")");

                case 0xec00009e:
                    return ("人脸底库状态获取失败(0x" + err.ToString("X") + ")");

                case 0xec00009f:
                    return ("获取人脸建模进度失败(0x" + err.ToString("X") + ")");

                // This code and the codes up to 0xEC0000A5 cover intercom requests: refusal,
                // intercom already opened by another client, resource conflict, unsupported voice
                // encoding, missing permission and a failed request. The values 0xEC0000A6 through
                // 0xEC0000AF are not listed and reach the fallback.
                case 0xec0000a0:
                    return ("拒绝对讲(0x" + err.ToString("X") + ")");

                case 0xec0000a1:
                    return ("对讲被其他客户端打开(0x" + err.ToString("X") + ")");

                case 0xec0000a2:
                    return ("资源冲突(0x" + err.ToString("X") + ")");

                case 0xec0000a3:
                    return ("不支持的语音编码格式(0x" + err.ToString("X") + ")");

                case 0xec0000a4:
                    return ("无权限(0x" + err.ToString("X") + ")");

                case 0xec0000a5:
                    return ("请求对讲失败(0x" + err.ToString("X") + ")");

                // These two codes concern face modelling results. 0xEC0000B1 describes modelling
                // still being in progress on the device, as opposed to a failure.
                case 0xec0000b0:
                    return ("获取人脸建模结果详情失败(0x" + err.ToString("X") + ")");

                case 0xec0000b1:
                    return ("获取设备人脸建模结果中(0x" + err.ToString("X") + ")");

                // This code and the next two cover fetching device system information, fetching
                // cipher suite configuration, and a parameter check failure while parsing the
                // login response. The values 0xEC0000C3 through 0xEC0000C8 are not listed, so err
                // = 0xEC0000C5 returns "Unknown(0xEC0000C5)".
                case 0xec0000c0:
                    return ("获取设备系统信息失败(0x" + err.ToString("X") + ")");

                case 0xec0000c1:
                    return ("获取加密套件配置信息失败(0x" + err.ToString("X") + ")");

                case 0xec0000c2:
                    return ("解析登录响应包时参数校验错误(0x" + err.ToString("X") + ")");

                // The login group runs from here through 0xEC0000DE. It covers a wrong password, a
                // missing account, a login wait timeout, an account that is already logged in,
                // locked or blacklisted, busy resources, connection and sub-link failures, the
                // connection limit, IP login permission, and the first and second login request
                // and response packets. 0xEC0000DF is not listed.
                case 0xec0000c9:
                    return ("密码不正确的错误(0x" + err.ToString("X") + ")");

                case 0xec0000ca:
                    return ("帐户不存在的错误(0x" + err.ToString("X") + ")");

                case 0xec0000cb:
                    return ("等待登录返回超时的错误(0x" + err.ToString("X") + ")");

                case 0xec0000cc:
                    return ("帐号已登录的错误(0x" + err.ToString("X") + ")");

                case 0xec0000cd:
                    return ("帐号已被锁定的错误(0x" + err.ToString("X") + ")");

                case 0xec0000ce:
                    return ("帐号已被列为黑名单的错误(0x" + err.ToString("X") + ")");

                case 0xec0000cf:
                    return ("资源不足，系统忙的错误(0x" + err.ToString("X") + ")");

                case 0xec0000d0:
                    return ("创建连接失败(0x" + err.ToString("X") + ")");

                case 0xec0000d1:
                    return ("网络连接失败(0x" + err.ToString("X") + ")");

                case 0xec0000d2:
                    return ("子链接（如视频拉流链接）失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0000d3:
                    return ("超过最大连接数的错误(0x" + err.ToString("X") + ")");

                case 0xec0000d4:
                    return ("客户端IP地址没有登录权限的错误(0x" + err.ToString("X") + ")");

                case 0xec0000d5:
                    return ("登录用户名或密码错误(0x" + err.ToString("X") + ")");

                case 0xec0000d6:
                    return ("用户登录被阻塞(0x" + err.ToString("X") + ")");

                // This code and the next three distinguish a failure to build, or an invalid
                // response to, the first and the second login request. That lets a caller tell at
                // which round of a two-round login exchange the failure happened.
                case 0xec0000d7:
                    return ("组织第一次登录请求包错误(0x" + err.ToString("X") + ")");

                case 0xec0000d8:
                    return ("组织第二次登录请求包错误(0x" + err.ToString("X") + ")");

                case 0xec0000d9:
                    return ("第一次登录请求的响应包无效(0x" + err.ToString("X") + ")");

                case 0xec0000da:
                    return ("第二次登录请求的响应包无效(0x" + err.ToString("X") + ")");

                // This code reports an error returned by a call into the OpenSSL API during login.
                // It is followed by a failure to create the login handle, an invalid serial number
                // on active registration login, and a failure to parse the login response.
                case 0xec0000db:
                    return ("调用OpensslAPI执行错误(0x" + err.ToString("X") + ")");

                case 0xec0000dc:
                    return ("创建登录句柄失败(0x" + err.ToString("X") + ")");

                case 0xec0000dd:
                    return ("主动注册登录，序列号无效(0x" + err.ToString("X") + ")");

                case 0xec0000de:
                    return ("解析登录请求的响应包失败(0x" + err.ToString("X") + ")");

                // This code covers a PLAY library log option error and stands alone in its range.
                // The values 0xEC0000E1 through 0xEC0000EF are not listed and reach the fallback.
                case 0xec0000e0:
                    return ("PLAY库日志选项错误(0x" + err.ToString("X") + ")");

                // The Render library codes run from here through 0xEC0000FC, one per operation.
                // They cover opening and closing audio, volume, picture parameters, pause,
                // snapshot, single-step, frame rate, display region, high-definition adjustment,
                // drawing of intelligent data, log options, and finally an invalid render handle.
                case 0xec0000f0:
                    return ("Render库打开音频出错的错误(0x" + err.ToString("X") + ")");

                case 0xec0000f1:
                    return ("Render库关闭音频出错的错误(0x" + err.ToString("X") + ")");

                case 0xec0000f2:
                    return ("Render库控制音量出错的错误(0x" + err.ToString("X") + ")");

                case 0xec0000f3:
                    return ("Render库设置画面参数出错的错误(0x" + err.ToString("X") + ")");

                case 0xec0000f4:
                    return ("Render库暂停播放出错的错误(0x" + err.ToString("X") + ")");

                case 0xec0000f5:
                    return ("Render库抓图出错的错误(0x" + err.ToString("X") + ")");

                case 0xec0000f6:
                    return ("Render库步进出错的错误(0x" + err.ToString("X") + ")");

                case 0xec0000f7:
                    return ("Render库设置帧率出错的错误(0x" + err.ToString("X") + ")");

                case 0xec0000f8:
                    return ("Render库设置显示区域出错的错误(0x" + err.ToString("X") + ")");

                case 0xec0000f9:
                    return ("Render库高清图像调整策略使能错误(0x" + err.ToString("X") + ")");

                case 0xec0000fa:
                    return ("Render库使能绘制智能数据错误(0x" + err.ToString("X") + ")");

                case 0xec0000fb:
                    return ("Render库日志选项错误(0x" + err.ToString("X") + ")");

                case 0xec0000fc:
                    return ("无效Render句柄(0x" + err.ToString("X") + ")");

                // The user group management codes run from here to 0xEC00011D. They cover a group
                // name that already exists or is missing, group rights outside the rights list,
                // deletion blocked by members or by rights that users hold, and a new name that
                // duplicates an existing one.
                case 0xec000118:
                    return ("组名已存在的错误(0x" + err.ToString("X") + ")");

                case 0xec000119:
                    return ("组名不存在的错误(0x" + err.ToString("X") + ")");

                case 0xec00011a:
                    return ("组的权限超出权限列表范围的错误(0x" + err.ToString("X") + ")");

                case 0xec00011b:
                    return ("组下有用户，不能删除的错误(0x" + err.ToString("X") + ")");

                case 0xec00011c:
                    return ("组的某个权限被用户占用，不能删除的错误(0x" + err.ToString("X") + ")");

                case 0xec00011d:
                    return ("新组名同已有组名重复的错误(0x" + err.ToString("X") + ")");

                // The user account management codes run from here to 0xEC000132. They cover a user
                // that already exists or is missing, user rights beyond the group's rights, a
                // reserved account whose password may not change, an incorrect or mismatched
                // password, and an account in use.
                case 0xec00012c:
                    return ("用户已存在的错误(0x" + err.ToString("X") + ")");

                case 0xec00012d:
                    return ("用户不存在的错误(0x" + err.ToString("X") + ")");

                case 0xec00012e:
                    return ("用户权限超出组权限的错误(0x" + err.ToString("X") + ")");

                case 0xec00012f:
                    return ("保留帐号，不容许修改密码的错误(0x" + err.ToString("X") + ")");

                case 0xec000130:
                    return ("密码不正确的错误(0x" + err.ToString("X") + ")");

                case 0xec000131:
                    return ("密码不匹配的错误(0x" + err.ToString("X") + ")");

                case 0xec000132:
                    return ("账号正在使用中的错误(0x" + err.ToString("X") + ")");

                // This Japanese label describes invalid configuration data. The next code
                // describes a setting that cannot be applied at the moment. The values 0xEC00016A
                // through 0xEC000171 are not listed.
                case 0xec000168:
                    return ("構成データが不正なエラー(0x" + err.ToString("X") + ")");

                case 0xec000169:
                    return ("暂时无法设置的错误(0x" + err.ToString("X") + ")");

                // The configuration read failures run from here to 0xEC0001A5, one code per
                // configuration area. They include system attributes, serial number, network,
                // channel name, video, recording, serial ports, alarms, device time, preview,
                // maintenance, matrix, masking, watermark, multicast, network cards, wireless,
                // registration, camera, storage, mail, daylight saving, overlays, IP filter,
                // intercom encoding, Wi-Fi and MAC filters.
                case 0xec000172:
                    return ("获取系统属性配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000173:
                    return ("获取序列号失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000174:
                    return ("获取常规属性失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000175:
                    return ("获取DSP能力描述失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000176:
                    return ("获取网络配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000177:
                    return ("获取通道名称失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000178:
                    return ("获取视频属性失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000179:
                    return ("获取录像配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00017a:
                    return ("获取解码器协议名称失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00017b:
                    return ("获取232串口功能名称失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00017c:
                    return ("获取解码器属性失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00017d:
                    return ("获取232串口配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00017e:
                    return ("获取外部报警输入配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00017f:
                    return ("获取动态检测报警失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000180:
                    return ("获取设备时间失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000181:
                    return ("获取预览参数失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000182:
                    return ("获取自动维护配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000183:
                    return ("获取视频矩阵配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000184:
                    return ("获取区域遮挡配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000185:
                    return ("获取图像水印配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000186:
                    return ("获取组播端口按通道配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000187:
                    return ("获取连接Session信息的错误(0x" + err.ToString("X") + ")");

                case 0xec000188:
                    return ("获取网卡配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000189:
                    return ("获取无线网络信息失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00018a:
                    return ("获取无线网络设备失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00018b:
                    return ("获取主动注册参数失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00018c:
                    return ("获取摄像头属性失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00018d:
                    return ("获取红外报警配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00018e:
                    return ("获取音频报警配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00018f:
                    return ("获取存储位置配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000190:
                    return ("获取邮件配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000191:
                    return ("获取夏令时配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000192:
                    return ("获取视频OSD叠加配置失败的错误(0x" + err.ToString("X") + ")");

                // This Japanese label describes a failure to fetch CDMA/GPRS network
                // configuration. Its counterpart for writing that configuration is 0xEC0001F8 in
                // the write range below, and it is also labelled in Japanese.
                case 0xec000193:
                    return ("CDMA/GPRSネットワーク構成エラーの取得に失敗しました(0x" + err.ToString("X") + ")");

                case 0xec000194:
                    return ("获取IP过滤配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000195:
                    return ("获取语音对讲编码配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000196:
                    return ("获取录像打包长度配置失败的错误(0x" + err.ToString("X") + ")");

                // This label describes a failed query of video output parameters. Its write
                // counterpart is 0xEC0001FC, "set video output parameter configuration failed".
                case 0xec000197:
                    return ("查询视频输出参数配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000198:
                    return ("获取osd叠加使能配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000199:
                    return ("获取TV调节配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00019a:
                    return ("获取抓包配置信息失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00019b:
                    return ("查询下载限制信息失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00019c:
                    return ("获取预制点信息错误的错误(0x" + err.ToString("X") + ")");

                case 0xec00019d:
                    return ("获取车载配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec00019e:
                    return ("获取解码器解码轮巡配置失败(0x" + err.ToString("X") + ")");

                case 0xec00019f:
                    return ("获取SIP配置失败(0x" + err.ToString("X") + ")");

                case 0xec0001a0:
                    return ("获取SIP能力失败(0x" + err.ToString("X") + ")");

                case 0xec0001a1:
                    return ("获取WIFI ap配置失败(0x" + err.ToString("X") + ")");

                case 0xec0001a2:
                    return ("获取WIFI ap配置失败(0x" + err.ToString("X") + ")");

                case 0xec0001a3:
                    return ("获取机器相关配置失败(0x" + err.ToString("X") + ")");

                case 0xec0001a4:
                    return ("获取MAC过滤配置失败(0x" + err.ToString("X") + ")");

                case 0xec0001a5:
                    return ("获取IP/MAC过滤配置失败(0x" + err.ToString("X") + ")");

                // The configuration write failures run from here to 0xEC00020C. They largely
                // mirror the read range above, but the two ranges are not numbered in step. For
                // example, reading network configuration is 0xEC000176 while modifying it is
                // 0xEC0001E1. A read code cannot be turned into the matching write code by adding
                // a fixed offset.
                case 0xec0001e0:
                    return ("修改常规属性失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001e1:
                    return ("修改网络配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001e2:
                    return ("修改通道名称失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001e3:
                    return ("修改视频属性失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001e4:
                    return ("修改录像配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001e5:
                    return ("修改解码器属性失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001e6:
                    return ("修改232串口配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001e7:
                    return ("修改外部输入报警配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001e8:
                    return ("修改动态检测报警配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001e9:
                    return ("修改设备时间失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001ea:
                    return ("修改预览参数失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001eb:
                    return ("修改自动维护配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001ec:
                    return ("修改视频矩阵配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001ed:
                    return ("修改区域遮挡配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001ee:
                    return ("修改图像水印配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001ef:
                    return ("修改无线网络信息失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001f0:
                    return ("选择无线网络设备失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001f1:
                    return ("修改主动注册参数配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001f2:
                    return ("修改摄像头属性配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001f3:
                    return ("修改红外报警配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001f4:
                    return ("修改音频报警配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001f5:
                    return ("修改存储位置配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001f6:
                    return ("设置夏令时配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001f7:
                    return ("设置视频OSD叠加配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001f8:
                    return ("CDMA/GPRSネットワーク構成エラーの設定エラー(0x" + err.ToString("X") + ")");

                case 0xec0001f9:
                    return ("设置IP过滤配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001fa:
                    return ("设置语音对讲编码配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001fb:
                    return ("设置录像打包长度配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001fc:
                    return ("设置视频输出参数配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001fd:
                    return ("设置osd叠加使能配置失败的错误(0x" + err.ToString("X") + ")");

                // This code covers setting the front-end encoder access configuration for digital
                // channels. It has no counterpart label in the read range above.
                case 0xec0001fe:
                    return ("设置数字通道前端编码接入配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec0001ff:
                    return ("设置IP/MAC过滤配置失败(0x" + err.ToString("X") + ")");

                case 0xec000200:
                    return ("设置TV调节配置失败的错误(0x" + err.ToString("X") + ")");

                // Unlike its neighbours, this code does not describe a configuration write
                // failure. It describes a failed request to upload a burned file, placed inside
                // the write range.
                case 0xec000201:
                    return ("请求刻录文件上传失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000202:
                    return ("设置抓包配置信息失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000203:
                    return ("设置下载限制信息失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000204:
                    return ("设置预制点信息错误的错误(0x" + err.ToString("X") + ")");

                case 0xec000205:
                    return ("设置车载配置失败的错误(0x" + err.ToString("X") + ")");

                // This code covers setting the ATM overlay configuration. It has no read
                // counterpart in the read range above.
                case 0xec000206:
                    return ("设置atm叠加配置失败的错误(0x" + err.ToString("X") + ")");

                case 0xec000207:
                    return ("设置解码器解码轮巡配置失败(0x" + err.ToString("X") + ")");

                case 0xec000208:
                    return ("设置SIP配置失败(0x" + err.ToString("X") + ")");

                case 0xec000209:
                    return ("设置WIFI ap配置失败(0x" + err.ToString("X") + ")");

                case 0xec00020a:
                    return ("设置解码策略配置失败(0x" + err.ToString("X") + ")");

                case 0xec00020b:
                    return ("设置机器相关配置失败(0x" + err.ToString("X") + ")");

                case 0xec00020c:
                    return ("设置MAC过滤配置失败(0x" + err.ToString("X") + ")");

                // This code and the next four cover serial ports: no serial port supported,
                // transparent serial not supported, a wrong transparent serial port number, and
                // failures to get or set transparent serial configuration.
                case 0xec000210:
                    return ("不支持任何串口的错误(0x" + err.ToString("X") + ")");

                case 0xec000211:
                    return ("不支持透明串口的错误(0x" + err.ToString("X") + ")");

                case 0xec000212:
                    return ("透明串口号错误(0x" + err.ToString("X") + ")");

                case 0xec000213:
                    return ("透明串口配置获取错误(0x" + err.ToString("X") + ")");

                case 0xec000214:
                    return ("透明串口配置设置错误(0x" + err.ToString("X") + ")");

                // These three codes cover a face group that is not enabled, a failure to enable
                // it, and a failure to tell the device to start face recognition.
                case 0xec000260:
                    return ("人脸组未使能(0x" + err.ToString("X") + ")");

                case 0xec000261:
                    return ("人脸组开启使能失败(0x" + err.ToString("X") + ")");

                case 0xec000262:
                    return ("通知设备开始人脸识别失败(0x" + err.ToString("X") + ")");

                // The access-control codes run from here to 0xEC0002AB. They cover the limits on
                // permission groups, pass time periods, group-to-period links, cards and access
                // records, then getting, setting and clearing log pictures, the custom prompt
                // tone, opening the door and reading door state.
                case 0xec0002a0:
                    return ("已达到最大权限组(0x" + err.ToString("X") + ")");

                case 0xec0002a1:
                    return ("已达到最大通过时段数(0x" + err.ToString("X") + ")");

                case 0xec0002a2:
                    return ("已达到最大权限组与通过时段关系数(0x" + err.ToString("X") + ")");

                case 0xec0002a3:
                    return ("已达到最大卡数(0x" + err.ToString("X") + ")");

                case 0xec0002a4:
                    return ("已达到最大门禁访问记录数(0x" + err.ToString("X") + ")");

                case 0xec0002a5:
                    return ("获取门禁 Log 图片失败(0x" + err.ToString("X") + ")");

                case 0xec0002a6:
                    return ("设置门禁 Log 图片失败(0x" + err.ToString("X") + ")");

                case 0xec0002a7:
                    return ("清除门禁 Log 图片失败(0x" + err.ToString("X") + ")");

                case 0xec0002a8:
                    return ("设置门禁自定义提示音失败(0x" + err.ToString("X") + ")");

                case 0xec0002a9:
                    return ("获取门禁提示音信息失败(0x" + err.ToString("X") + ")");

                case 0xec0002aa:
                    return ("门禁开门失败(0x" + err.ToString("X") + ")");

                case 0xec0002ab:
                    return ("获取门禁门状态失败(0x" + err.ToString("X") + ")");

                // These three codes reject unsupported pan-tilt control, cruise control and
                // configuration types. The values 0xEC000300 and 0xEC000304 through 0xEC000320 are
                // not listed.
                case 0xec000301:
                    return ("不支持的云台控制类型(0x" + err.ToString("X") + ")");

                case 0xec000302:
                    return ("不支持的云台巡航控制类型(0x" + err.ToString("X") + ")");

                case 0xec000303:
                    return ("不支持的云台配置类型(0x" + err.ToString("X") + ")");

                // The preset point codes run from here to 0xEC000326. They cover no presets at
                // all, a missing preset, an existing preset, the preset number limit, a cruise
                // track mode error and a linear scan boundary error. The 0xEC000326 label begins
                // with a space, which appears as-is at the start of the returned string.
                case 0xec000321:
                    return ("不存在任何预置点(0x" + err.ToString("X") + ")");

                case 0xec000322:
                    return ("不存在该预置点(0x" + err.ToString("X") + ")");

                case 0xec000323:
                    return ("预置点已经存在(0x" + err.ToString("X") + ")");

                case 0xec000324:
                    return ("预置点编号已达到最大(0x" + err.ToString("X") + ")");

                case 0xec000325:
                    return ("巡航轨迹模式错误(0x" + err.ToString("X") + ")");

                case 0xec000326:
                    return (" 线性扫描边界错误(0x" + err.ToString("X") + ")");

                // The cruise route codes run from here to 0xEC000344. They cover no routes, a
                // missing route, an existing route, the route number limit, and a failure to clear
                // all routes. The next block, at 0xEC000350, deals with presets inside one route.
                case 0xec000340:
                    return ("不存在任何巡航线路(0x" + err.ToString("X") + ")");

                case 0xec000341:
                    return ("不存在该巡航线路(0x" + err.ToString("X") + ")");

                case 0xec000342:
                    return ("巡航线路已存在(0x" + err.ToString("X") + ")");

                case 0xec000343:
                    return ("巡航线路编号已达到最大(0x" + err.ToString("X") + ")");

                case 0xec000344:
                    return ("清除所有巡航线路错误(0x" + err.ToString("X") + ")");

                // The codes here through 0xEC000354 concern presets within a chosen cruise route.
                // They cover an empty route, the per-route preset limit, a preset already in or
                // missing from the route, and a failure to clear the route's presets.
                case 0xec000350:
                    return ("指定巡航线路的预置点为空(0x" + err.ToString("X") + ")");

                case 0xec000351:
                    return ("指定巡航线路的预置点数目达到最大(0x" + err.ToString("X") + ")");

                case 0xec000352:
                    return ("该预置点在指定巡航线路中已存在(0x" + err.ToString("X") + ")");

                case 0xec000353:
                    return ("该预置点在指定巡航线路中不存在(0x" + err.ToString("X") + ")");

                case 0xec000354:
                    return ("清除指定巡航线路的所有预置点错误(0x" + err.ToString("X") + ")");

                // These three codes report reconnection outcomes: device reconnection timed out,
                // sub-link reconnection timed out, and reconnection already started.
                case 0xec000400:
                    return ("设备重连超时结束(0x" + err.ToString("X") + ")");

                case 0xec000401:
                    return ("子链接重连超时结束(0x" + err.ToString("X") + ")");

                case 0xec000402:
                    return ("重连已启动(0x" + err.ToString("X") + ")");

                // These four codes cover video-analysis capture: a failure to create the analysis
                // device instance, the device not being in real-time capture mode, a failed
                // snapshot, and an image buffer too small for the picture.
                case 0xec000410:
                    return ("创建视频分析设备实例失败(0x" + err.ToString("X") + ")");

                case 0xec000411:
                    return ("当前非实时采集抓拍模式(0x" + err.ToString("X") + ")");

                case 0xec000412:
                    return ("抓拍图片失败(0x" + err.ToString("X") + ")");

                case 0xec000413:
                    return ("图片缓存大小不足(0x" + err.ToString("X") + ")");

                // This code reports a failure to get the number of real-time audio decode channels
                // and is alone in its range.
                case 0xec000420:
                    return ("获取实时音频解码通道数失败(0x" + err.ToString("X") + ")");

                // The codes here through 0xEC0004A4 cover enabling active registration listening
                // and a wait timeout, both labelled in Japanese, then creating, downloading and
                // uploading files, labelled in Chinese.
                case 0xec0004a0:
                    return ("アクティブな登録リスニングを有効にできませんでした(0x" + err.ToString("X") + ")");

                case 0xec0004a1:
                    return ("待機タイムアウト(0x" + err.ToString("X") + ")");

                case 0xec0004a2:
                    return ("创建文件失败(0x" + err.ToString("X") + ")");

                case 0xec0004a3:
                    return ("下载文件失败(0x" + err.ToString("X") + ")");

                case 0xec0004a4:
                    return ("上传文件失败(0x" + err.ToString("X") + ")");

                // These two codes concern download by time: nothing found to download, and
                // recorded data that parsed as invalid.
                case 0xec0004b0:
                    return ("按时间下载未查询到下载内容错误(0x" + err.ToString("X") + ")");

                case 0xec0004b1:
                    return ("按时间下载解析录像数据无效(0x" + err.ToString("X") + ")");

                // The last two codes of the 0xEC00 block report that a device log query is already
                // open, or that the pre-query has not been opened. Any 0xEC00 value above
                // 0xEC0004C1 reaches the fallback.
                case 0xec0004c0:
                    return ("设备日志查询已开启错误(0x" + err.ToString("X") + ")");

                case 0xec0004c1:
                    return ("设备日志预查询未开启错误(0x" + err.ToString("X") + ")");

                // The smaller blocks start here. Each occupies one multiple of 0x10000, and the
                // code within the block counts up from 0 or 1. In this face-bank block the first
                // code is labelled as unknown. The rest cover names, aliases, GUIDs or tokens that
                // are not unique, group, library and per-person face limits, empty or oversized
                // image data, missing persons, faces or groups, image quality, busy system,
                // algorithm errors and library type conflicts.
                case 0x90001:
                    return ("不明(0x" + err.ToString("X") + ")");

                case 0x90002:
                    return ("フェイスバンクグループの名前は一意ではありません(0x" + err.ToString("X") + ")");

                case 0x90003:
                    return ("顔ライブラリグループのエイリアスが一意ではありません(0x" + err.ToString("X") + ")");

                case 0x90004:
                    return ("顔データベースグループのGUIDは一意ではありません(0x" + err.ToString("X") + ")");

                case 0x90005:
                    return ("フェイスバンクグループの数が上限に達しました(0x" + err.ToString("X") + ")");

                case 0x90006:
                    return ("倉庫に入る人の名前は一意ではありません(0x" + err.ToString("X") + ")");

                case 0x90007:
                    return ("倉庫担当者のIDとIDは一意ではありません(0x" + err.ToString("X") + ")");

                case 0x90008:
                    return ("顔画像トークンは一意ではありません(0x" + err.ToString("X") + ")");

                case 0x90009:
                    return ("顔画像繰り返しバインド(0x" + err.ToString("X") + ")");

                case 0x9000a:
                    return ("倉庫内の面数が上限に達しました(0x" + err.ToString("X") + ")");

                case 0x9000b:
                    return ("この人の顔は上限に達しています(0x" + err.ToString("X") + ")");

                case 0x9000c:
                    return ("保存するこの人物の顔の数が上限を超えています(0x" + err.ToString("X") + ")");

                case 0x9000d:
                    return ("顔画像データが空です(0x" + err.ToString("X") + ")");

                case 0x9000e:
                    return ("人が存在しない(0x" + err.ToString("X") + ")");

                case 0x9000f:
                    return ("顔は存在しません(0x" + err.ToString("X") + ")");

                case 0x90010:
                    return ("顔写真が保存されました(0x" + err.ToString("X") + ")");

                case 0x90011:
                    return ("顔のない顔写真(0x" + err.ToString("X") + ")");

                case 0x90012:
                    return ("顔の画質が低すぎます(0x" + err.ToString("X") + ")");

                case 0x90013:
                    return ("フェイスバンクグループは存在しません(0x" + err.ToString("X") + ")");

                case 0x90014:
                    return ("顔画像データが大きすぎます(0x" + err.ToString("X") + ")");

                case 0x90015:
                    return ("システムがビジーです(0x" + err.ToString("X") + ")");

                case 0x90016:
                    return ("アルゴリズム不明エラー(0x" + err.ToString("X") + ")");

                case 0x90017:
                    return ("アルゴリズムモデルのバージョンが一致しません(0x" + err.ToString("X") + ")");

                case 0x90018:
                    return ("顔ライブラリタイプの矛盾(0x" + err.ToString("X") + ")");

                case 0x90019:
                    return ("顔が多すぎます(0x" + err.ToString("X") + ")");

                // The last four codes of the face-bank block return constant-style English names
                // for an unsupported image format, face angle, face size and blur, instead of a
                // description. For example, err = 0x9001C gives
                // "FACE_ERR_FACE_IMAGE_FACE_SIZE(0x9001C)".
                case 0x9001a:
                    return ("FACE_ERR_FACE_IMAGE_FORMAT_UNSUPPORT(0x" + err.ToString("X") + ")");

                case 0x9001b:
                    return ("FACE_ERR_FACE_IMAGE_ANGLE(0x" + err.ToString("X") + ")");

                case 0x9001c:
                    return ("FACE_ERR_FACE_IMAGE_FACE_SIZE(0x" + err.ToString("X") + ")");

                case 0x9001d:
                    return ("FACE_ERR_FACE_IMAGE_FACE_BLUR(0x" + err.ToString("X") + ")");

                // This block at 0xA0000 also starts with an unknown label at index 1. It then
                // covers a permission group that cannot be found, failures to create or clear a
                // FaceOwner, a code number that already exists, and a missing or exceeded limit.
                case 0xa0001:
                    return ("不明(0x" + err.ToString("X") + ")");

                case 0xa0002:
                    return ("許可グループが見つかりません(0x" + err.ToString("X") + ")");

                case 0xa0003:
                    return ("FaceOwnerの作成に失敗しました(0x" + err.ToString("X") + ")");

                case 0xa0004:
                    return ("FaceOwnerをクリアできませんでした(0x" + err.ToString("X") + ")");

                case 0xa0005:
                    return ("Code番号はすでに存在します(0x" + err.ToString("X") + ")");

                case 0xa0006:
                    return ("制限がないか、最大値を超えています(0x" + err.ToString("X") + ")");

                // This block at 0x20000 starts at index 0 with an unknown label for a failed
                // service call that set no error code. Its remaining codes cover command parsing,
                // invalid requests, a method not found, invalid parameters, internal errors,
                // request timeouts, keepalive failure and network errors.
                case 0x20000:
                    return ("不明なエラー、サービスインターフェイスの呼び出しに失敗しましたが、エラーコードが設定されていません(0x" + err.ToString("X") + ")");

                case 0x20001:
                    return ("コマンド解析エラー(0x" + err.ToString("X") + ")");

                case 0x20002:
                    return ("無効なリクエスト(0x" + err.ToString("X") + ")");

                case 0x20003:
                    return ("メソッドが見つかりません(0x" + err.ToString("X") + ")");

                case 0x20004:
                    return ("無効なパラメーター(0x" + err.ToString("X") + ")");

                case 0x20005:
                    return ("内部エラー(0x" + err.ToString("X") + ")");

                case 0x20006:
                    return ("リクエストはタイムアウトしました(0x" + err.ToString("X") + ")");

                case 0x20007:
                    return ("キープアライブが失敗しました(0x" + err.ToString("X") + ")");

                case 0x20008:
                    return ("ネットワークエラー(0x" + err.ToString("X") + ")");

                // 0x40000 is the only code in its block and describes an invalid session in the
                // request data. Any other 0x4xxxx value, such as 0x40001, reaches the fallback.
                case 0x40000:
                    return ("リクエストデータの不正なセッション(0x" + err.ToString("X") + ")");

                // This block at 0x50000 returns constant-style English names: unknown, invalid
                // WLAN password, WLAN connect timeout and WLAN connection stopped.
                case 0x50000:
                    return ("NET_FAMILY_ERR_UNKNOWN(0x" + err.ToString("X") + ")");

                case 0x50001:
                    return ("NET_FAMILY_ERR_WLAN_PWD_INVALID(0x" + err.ToString("X") + ")");

                case 0x50002:
                    return ("NET_FAMILY_ERR_WLAN_CONNECT_TIMEOUT(0x" + err.ToString("X") + ")");

                case 0x50003:
                    return ("NET_FAMILY_ERR_WLAN_STOP_CONNECT(0x" + err.ToString("X") + ")");

                // The block at 0xB0000 has two codes, an unknown error at index 1 and a file not
                // found at index 2. It is listed between the 0x50000 and 0x60000 blocks. That
                // placement does not change lookup, because case order has no effect.
                case 0xb0001:
                    return ("不明なエラー(0x" + err.ToString("X") + ")");

                case 0xb0002:
                    return ("ファイルが見つかりません(0x" + err.ToString("X") + ")");

                // This block at 0x60000 starts with an unknown label at index 0. It then covers
                // MJPEG streams that cannot be recorded, a stream type whose video stream is not
                // enabled, and the limit on audio decode objects.
                case 0x60000:
                    return ("不明な間違い(0x" + err.ToString("X") + ")");

                case 0x60001:
                    return ("Mjpegストリームタイプは記録エラーをサポートしていません(0x" + err.ToString("X") + ")");

                case 0x60002:
                    return ("ストリームのタイプに対応するビデオストリームが有効になっていません(0x" + err.ToString("X") + ")");

                case 0x60003:
                    return ("オーディオデコードオブジェクトの数の制限を超えるエラー(0x" + err.ToString("X") + ")");

                // This block at 0x70001 starts with a constant-style unknown name. It then covers
                // subscription errors: an address without permission, a repeated subscription, and
                // a refused subscription. There is no 0x70000 entry, so err = 0x70000 gives
                // "Unknown(0x70000)".
                case 0x70001:
                    return ("SNAP_UPLOAD_ERR_UNKNOWN(0x" + err.ToString("X") + ")");

                case 0x70002:
                    return ("権限エラーのないサブスクリプションアドレス(0x" + err.ToString("X") + ")");

                case 0x70003:
                    return ("定期購入エラーを繰り返す(0x" + err.ToString("X") + ")");

                case 0x70004:
                    return ("定期購読拒否エラー(0x" + err.ToString("X") + ")");

                // This block has a single listed code, 0x80001, which returns a constant-style
                // unknown name. Every other 0x8xxxx value reaches the fallback.
                case 0x80001:
                    return ("RY_CLOUD_SVR_ERR_UNKNOWN(0x" + err.ToString("X") + ")");

                // This block at 0x30000 starts with an unknown label at index 0. Its first
                // entries, in Japanese, cover object errors and duplicate groups or indexes. Later
                // entries, in Chinese, cover users, passwords, configuration, capabilities,
                // languages, logs, upgrades, parameters and permissions. The numbering has gaps:
                // 0x3000C, 0x30019, 0x30020 to 0x30026, 0x30028, 0x3002A and 0x3002B are not
                // listed and reach the fallback.
                case 0x30000:
                    return ("不明な間違い(0x" + err.ToString("X") + ")");

                case 0x30001:
                    return ("オブジェクトにエラーはありません(0x" + err.ToString("X") + ")");

                case 0x30002:
                    return ("オブジェクトの不正なエラー(0x" + err.ToString("X") + ")");

                case 0x30003:
                    return ("オブジェクトが正しくアクセスされなかった(0x" + err.ToString("X") + ")");

                case 0x30004:
                    return ("グループ重複エラー(0x" + err.ToString("X") + ")");

                case 0x30005:
                    return ("インデックス重複エラー(0x" + err.ToString("X") + ")");

                case 0x30006:
                    return ("このアカウントエラーの使用は許可されていません(0x" + err.ToString("X") + ")");

                case 0x30007:
                    return ("エラーが多すぎます(0x" + err.ToString("X") + ")");

                case 0x30008:
                    return ("用户过多错误(0x" + err.ToString("X") + ")");

                case 0x30009:
                    return ("用户不存在错误(0x" + err.ToString("X") + ")");

                case 0x3000a:
                    return ("密码不匹配错误(0x" + err.ToString("X") + ")");

                case 0x3000b:
                    return ("未知密码类型错误(0x" + err.ToString("X") + ")");

                case 0x3000d:
                    return ("保存配置错误(0x" + err.ToString("X") + ")");

                case 0x3000e:
                    return ("配置不存在错误(0x" + err.ToString("X") + ")");

                case 0x3000f:
                    return ("能力不支持错误(0x" + err.ToString("X") + ")");

                case 0x30010:
                    return ("验证失败错误(0x" + err.ToString("X") + ")");

                case 0x30011:
                    return ("无语言错误(0x" + err.ToString("X") + ")");

                case 0x30012:
                    return ("加载语言文件错误(0x" + err.ToString("X") + ")");

                case 0x30013:
                    return ("语言文件无UTF-8编码错误(0x" + err.ToString("X") + ")");

                case 0x30014:
                    return ("语言文件无JSON错误(0x" + err.ToString("X") + ")");

                case 0x30015:
                    return ("语言不支持错误(0x" + err.ToString("X") + ")");

                case 0x30016:
                    return ("数据库日志未打开错误(0x" + err.ToString("X") + ")");

                case 0x30017:
                    return ("日志查找TOKEN不合法错误(0x" + err.ToString("X") + ")");

                // The upgrade-related codes run from here to 0x3001F, with 0x30019 not listed
                // between them. They cover an invalid upgrade file, a failed upgrade state, a
                // missing upgrade package, and upgrader failures importing, opening or reading
                // files or rejecting parameters.
                case 0x30018:
                    return ("升级文件不合法错误(0x" + err.ToString("X") + ")");

                case 0x3001a:
                    return ("升级状态失败错误(0x" + err.ToString("X") + ")");

                case 0x3001b:
                    return ("无升级包错误(0x" + err.ToString("X") + ")");

                case 0x3001c:
                    return ("升级器文件导入错误(0x" + err.ToString("X") + ")");

                case 0x3001d:
                    return ("升级器参数错误错误(0x" + err.ToString("X") + ")");

                case 0x3001e:
                    return ("升级器打开文件错误错误(0x" + err.ToString("X") + ")");

                case 0x3001f:
                    return ("升级器获取文件错误错误(0x" + err.ToString("X") + ")");

                case 0x30027:
                    return ("参数不合法错误(0x" + err.ToString("X") + ")");

                case 0x30029:
                    return ("权限检查错误(0x" + err.ToString("X") + ")");

                case 0x3002c:
                    return ("密码不合法错误(0x" + err.ToString("X") + ")");

                // This block at 0x10000 starts with an unknown label at index 0. It then covers
                // interfaces, classes and clients not found, and a long set of login outcomes: not
                // logged in, wrong user name or password, a locked or blacklisted peer, too many
                // connections, no permission, authentication failure, timeouts, an inactive device
                // and an unchanged password.
                case 0x10000:
                    return ("未知错误(0x" + err.ToString("X") + ")");

                case 0x10001:
                    return ("接口未找到错误(0x" + err.ToString("X") + ")");

                case 0x10002:
                    return ("类未找到错误(0x" + err.ToString("X") + ")");

                case 0x10003:
                    return ("客户端未找到错误(0x" + err.ToString("X") + ")");

                case 0x10004:
                    return ("客户端不存在错误(0x" + err.ToString("X") + ")");

                case 0x10005:
                    return ("未登录错误(0x" + err.ToString("X") + ")");

                case 0x10006:
                    return ("尝试登陆错误(0x" + err.ToString("X") + ")");

                case 0x10007:
                    return ("用户名错误(0x" + err.ToString("X") + ")");

                case 0x10008:
                    return ("密码错误(0x" + err.ToString("X") + ")");

                case 0x10009:
                    return ("对端被锁定错误(0x" + err.ToString("X") + ")");

                case 0x1000a:
                    return ("对端在黑名单中错误(0x" + err.ToString("X") + ")");

                case 0x1000b:
                    return ("用户名已被使用错误(0x" + err.ToString("X") + ")");

                case 0x1000c:
                    return ("过多连接错误(0x" + err.ToString("X") + ")");

                case 0x1000d:
                    return ("无权限错误(0x" + err.ToString("X") + ")");

                case 0x1000e:
                    return ("创建对象错误(0x" + err.ToString("X") + ")");

                case 0x1000f:
                    return ("获取对象错误(0x" + err.ToString("X") + ")");

                case 0x10010:
                    return ("鉴权错误(0x" + err.ToString("X") + ")");

                case 0x10011:
                    return ("未执行的操作错误(0x" + err.ToString("X") + ")");

                case 0x10012:
                    return ("账户已被屏蔽错误(0x" + err.ToString("X") + ")");

                case 0x10013:
                    return ("登陆连接错误错误(0x" + err.ToString("X") + ")");

                case 0x10014:
                    return ("登陆超时错误(0x" + err.ToString("X") + ")");

                case 0x10015:
                    return ("登陆失败错误(0x" + err.ToString("X") + ")");

                case 0x10016:
                    return ("用户名或密码不合法错误(0x" + err.ToString("X") + ")");

                case 0x10017:
                    return ("设备未激活错误(0x" + err.ToString("X") + ")");

                case 0x10018:
                    return ("密码未修改错误(0x" + err.ToString("X") + ")");
            }
            // Only values that match no case reach this line, including every gap noted above and
            // any value outside the listed blocks. For example, err = 0x12345 returns
            // "Unknown(0x12345)". A caller can tell a listed code from an unlisted one only by
            // this "Unknown(" prefix, since both kinds come back as ordinary strings.
            return ("Unknown(0x" + err.ToString("X") + ")");
        }
    }
}
