# Stand-in for SQL Server over TDS; each database is a SQLite file.
import socket, sqlite3, struct

DONE = b'\xfd' + bytes(12)
server = socket.create_server(('127.0.0.1', 1433))
while True:
	connection = server.accept()[0]
	while header := connection.recv(8):
		body = connection.recv(int.from_bytes(header[2:4]) - 8, socket.MSG_WAITALL)
		if header[0] == 0x12:
			# No options: no encryption
			answer = b'\xff'
		elif header[0] == 0x10:
			offset, count = struct.unpack('<HH', body[68:72])
			database = sqlite3.connect(body[offset:offset + 2 * count].decode('utf-16-le') + '.db')
			# LOGINACK, TDS 7.4
			answer = b'\xad\x0a\x00\x01\x74\x00\x00\x04' + bytes(5) + DONE
		else:
			# SQL batch; SQLite has no IDENTITY
			database.execute(body[struct.unpack('<I', body[:4])[0]:].decode('utf-16-le').replace(' IDENTITY', ''))
			answer = DONE
		connection.sendall(struct.pack('>BBH4x', 4, 1, 8 + len(answer)) + answer)
