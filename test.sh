# Checks that AddTableADO creates a table in the stand-in
set -e
rm -f Shop.db
python3 stubs/sqlserver.py &
trap "kill $!" EXIT
sleep 1
NTLM_USER_FILE=stubs/ntlm-user dotnet run -- localhost Shop "Order Lines" Item
sqlite3 Shop.db .schema | grep -F 'CREATE TABLE [Order Lines] (id INT PRIMARY KEY, [Item] VARCHAR(256))'
echo "1 passed, 0 failed"
