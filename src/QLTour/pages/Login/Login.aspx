<%@ Page Language="C#" CodeFile="Login.aspx.cs" Inherits="Login" %>
<form runat="server">
Tên truy cập <asp:TextBox ID="txtUserName" runat="server"/>
Mật khẩu <asp:TextBox ID="txtPassword" TextMode="Password" runat="server"/>
<asp:Button ID="btnLogIn" Text="Đăng nhập" OnClick="btnLogIn_Click" runat="server"/>
<asp:Button ID="btnReset" Text="Nhập lại" OnClick="btnReset_Click" runat="server"/>
<asp:Label ID="lblMessage" runat="server"/>
<a href="<%= strUrl %>">Trang chủ</a>
</form>
