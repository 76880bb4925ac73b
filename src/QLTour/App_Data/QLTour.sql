CREATE TABLE NhanVien(NhanVienID INT PRIMARY KEY,MaNhanVien TEXT,TenNhanVien TEXT,MaPhongBan TEXT,TenPhongBan TEXT,MaChucVu TEXT,TenChucVu TEXT,LoaiNhanVien INT);
CREATE TABLE TaiKhoan(TaiKhoanID INT PRIMARY KEY,TenDangNhap TEXT UNIQUE,MatKhau TEXT,Locked INT,NhanVienID INT);
CREATE TABLE PhanQuyen(TaiKhoanID INT,MaChucNang TEXT,LoaiChucNang TEXT);
INSERT INTO NhanVien VALUES(1,'NV01','Nguyễn Văn An','KD','Kinh doanh','NV','Nhân viên',0);
INSERT INTO TaiKhoan VALUES(1,'operator','b7ssQ2tQ8t4=',0,1);
INSERT INTO PhanQuyen VALUES(1,'TOUR','WEB');
