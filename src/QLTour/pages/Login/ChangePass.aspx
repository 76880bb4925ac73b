<%@ Page Language="C#" CodeFile="ChangePass.aspx.cs" Inherits="ChangePass" %>
<form runat="server">
Tên truy cập <asp:TextBox ID="txtUserName" ReadOnly="true" runat="server"/>
Mật khẩu mới <asp:TextBox ID="txtPassword" TextMode="Password" runat="server"/>
Xác nhận mật khẩu <asp:TextBox ID="txtRePassword" TextMode="Password" runat="server"/>
<asp:Button ID="btnSave" Text="Lưu" OnClick="btnSave_Click" runat="server"/>
<asp:Button ID="btnReset" Text="Nhập lại" OnClick="btnReset_Click" runat="server"/>
<asp:Label ID="lblMessage" runat="server"/>
</form>
